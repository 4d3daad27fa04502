/*
 * Reads and updates single values in an ini file by scanning its lines as plain text; section and
 * key names are compared exactly, case included, after trimming. Each write reads the whole file
 * and writes it back at once.
 */
using System.IO;

namespace nortatra.Core
{
    /// <summary>
    /// Reads and writes key=value pairs under [Section] headers of an ini file.
    /// </summary>
    public static class IniFileManager
    {
        /// <summary>
        /// Returns "" when the file, the section or the key is missing.
        /// </summary>
        public static string IniReadValue(string path, string section, string key)
        {
            if (!File.Exists(path)) return "";
            // The section the scan is in; null until the first header, so a key above every header
            // is never found.
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (current == section && line.Contains("="))
                {
                    int eq = line.IndexOf('=');
                    // The first matching key in the section wins, and the value is trimmed, so "a
                    // = b" gives "b".
                    if (line.Substring(0, eq).Trim() == key) return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Sets the key in its section, adding the section or the key when missing.
        /// </summary>
        public static void IniWriteValue(string path, string section, string key, string value)
        {
            var lines = File.Exists(path) ? new System.Collections.Generic.List<string>(File.ReadAllLines(path)) : new System.Collections.Generic.List<string>();
            string current = null;
            // Where a new key goes: just after the section's last non-blank line, or just after
            // its header when it has none. E.g. for [A], x=1, a blank line, [B], writing y under A
            // inserts at index 2, before the blank line.
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2);
                    if (current == section) sectionEnd = i + 1;
                }
                else if (current == section)
                {
                    if (line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines);
                        return;
                    }
                    if (line.Length > 0) sectionEnd = i + 1;
                }
            }
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines);
        }
    }
}
