/*
 * Holds small static helpers for random identifiers, the assembly version, and stripping
 * Vietnamese accents and punctuation from names and plate text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace WelsaTro
{
    class TGMTutil
    {
        static readonly Random m_random = new Random();

        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            // Random is not thread-safe, so the shared instance is locked for each call.
            lock (m_random)
            {
                // Each character is drawn from the 62 letters and digits. A length of 0 gives "",
                // and a negative length throws from Enumerable.Range.
                return new string(Enumerable.Range(0, length).Select(i => chars[m_random.Next(chars.Length)]).ToArray());
            }
        }

        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        // "Nguyễn Văn Đức" -> "Nguyen Van Duc"
        public static string RemoveVNaccent(string s)
        {
            if (s == null) return "";
            // FormD splits an accented letter into its base letter plus combining marks, and the
            // marks are dropped. For example, "ễ" becomes "e" plus a circumflex mark and a tilde
            // mark, and only "e" is kept.
            var chars = s.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            // FormC recombines whatever is left. đ and Đ have no decomposition, so they are
            // replaced separately.
            return new string(chars.ToArray()).Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }

        // Keeps letters, digits and spaces
        public static string RemoveSpecialCharacter(string s)
        {
            // char.IsLetterOrDigit also accepts accented letters, so Vietnamese text keeps its
            // letters here.
            return s == null ? "" : new string(s.Where(c => char.IsLetterOrDigit(c) || c == ' ').ToArray());
        }

        // Letters and digits only, upper case: "51A-123.45" -> "51A12345"
        public static string ConvertToAlphanumeric(string s)
        {
            return s == null ? "" : new string(s.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
    }
}
