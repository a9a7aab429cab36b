using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace WelsaTro
{
    class TGMTini
    {
        static TGMTini m_instance;
        string m_path;
        string m_section;
        /// <summary>
        /// Keys match regardless of case, as section names do.
        /// </summary>
        Dictionary<string, string> m_values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static TGMTini GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTini();
            }
            return m_instance;
        }

        static bool IsSection(string line, out string name)
        {
            line = line.Trim();
            // "[ Camera ]" gives "Camera"; "[]" gives an empty name.
            name = line.Length > 1 && line[0] == '[' && line[line.Length - 1] == ']' ? line.Substring(1, line.Length - 2).Trim() : null;
            return name != null;
        }

        public void LoadConfig(string path, string section)
        {
            m_path = path;
            m_section = section;
            // Cleared first so values from a previously loaded file never remain, even when this
            // file is missing.
            m_values.Clear();
            if (!File.Exists(path))
                return;

            bool inSection = false;
            foreach (string line in File.ReadAllLines(path))
            {
                // A later header with the same name switches back in, so repeated sections merge
                // and later keys win.
                if (IsSection(line, out string name))
                    inSection = name.Equals(section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && !line.TrimStart().StartsWith(";"))
                {
                    // Splits at the first '=', so values may contain '='. Lines starting with ';'
                    // and lines with an empty key are skipped.
                    int i = line.IndexOf('=');
                    m_values[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
            }
        }

        public string ReadString(string key, string defaultValue)
        {
            return m_values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public bool ReadBool(string key, bool defaultValue)
        {
            // Any other text, or a missing key, falls back to defaultValue.
            string s = ReadString(key, "").Trim();
            if (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase))
                return true;
            if (s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase))
                return false;
            return defaultValue;
        }

        public int ReadInt(string key, int defaultValue)
        {
            return int.TryParse(ReadString(key, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public float ReadFloat(string key, float defaultValue)
        {
            // Invariant culture, so "1.5" parses the same whatever the system locale.
            return float.TryParse(ReadString(key, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }

        public void SaveValue(string key, bool value)
        {
            SaveValue(key, value ? "true" : "false");
        }

        // Writes key=value into the loaded file and section, keeping the other lines
        public void SaveValue(string key, string value)
        {
            List<string> lines = File.Exists(m_path) ? File.ReadAllLines(m_path).ToList() : new List<string>();
            int start = lines.FindIndex(l => IsSection(l, out string name) && name.Equals(m_section, StringComparison.OrdinalIgnoreCase));
            if (start < 0)
            {
                // A missing section is appended at the end of the file.
                lines.Add("[" + m_section + "]");
                start = lines.Count - 1;
            }
            // The section runs up to the next header, or to the end of the file.
            int end = lines.FindIndex(start + 1, l => IsSection(l, out _));
            if (end < 0)
                end = lines.Count;

            string newLine = key + "=" + value;
            // The search covers only lines inside the section, so a same-named key elsewhere is
            // not touched.
            int found = lines.FindIndex(start + 1, end - start - 1, l => l.IndexOf('=') > 0 && l.Substring(0, l.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase));
            if (found >= 0)
            {
                lines[found] = newLine;
            }
            else
            {
                // Inserts above trailing blank lines so the gap before the next section stays in
                // place.
                while (end > start + 1 && lines[end - 1].Trim() == "")
                    end--;
                lines.Insert(end, newLine);
            }
            // Rewrites the whole file each call.
            File.WriteAllLines(m_path, lines);
            // Keeps the loaded values in step with the file.
            m_values[key] = value;
        }
    }
}
