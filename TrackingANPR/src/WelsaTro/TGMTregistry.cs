/*
 * Keeps per-user settings in the registry through one shared instance. Init must be called before
 * use; until then every read returns its default and every save does nothing. Integers and bools
 * are stored as DWORDs and read back through their string form.
 */
using System;
using Microsoft.Win32;

namespace WelsaTro
{
    class TGMTregistry
    {
        static TGMTregistry m_instance;
        RegistryKey m_key;

        public static TGMTregistry GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTregistry();
            }
            return m_instance;
        }

        // Values are kept in HKEY_CURRENT_USER\Software\<appName>
        public void Init(string appName)
        {
            m_key = Registry.CurrentUser.CreateSubKey(@"Software\" + appName);
        }

        public string ReadString(string key, string defaultValue)
        {
            return m_key?.GetValue(key)?.ToString() ?? defaultValue;
        }

        public int ReadInt(string key, int defaultValue)
        {
            // A DWORD read back through ToString gives decimal text, so it parses. Missing or
            // non-numeric text gives defaultValue.
            return int.TryParse(ReadString(key, ""), out int value) ? value : defaultValue;
        }

        public bool ReadBool(string key, bool defaultValue)
        {
            string s = ReadString(key, "");
            if (s == "") return defaultValue;
            // A bool saved as DWORD 1 or 0 reads back as "1" or "0". Any other non-empty text
            // counts as false.
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public void SaveValue(string key, string value)
        {
            m_key?.SetValue(key, value ?? "");
        }

        public void SaveValue(string key, int value)
        {
            m_key?.SetValue(key, value, RegistryValueKind.DWord);
        }

        public void SaveValue(string key, bool value)
        {
            SaveValue(key, value ? 1 : 0);
        }
    }
}
