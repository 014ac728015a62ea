/*
 * Keeps settings as key=value lines under bracketed section headers in one text file. Each read or
 * write loads all lines through ReadLines, finds the section's line range with FindSection and the
 * key inside it with FindKey. A write then replaces or inserts a single line and saves the whole
 * list back. Only the path is kept between calls, so changes made to the file between calls are
 * seen by the next one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Jalvivex.Utilities
{
    /// <summary>
    /// Windows-style ini file ([Section] lines, key=value lines; section and key names compare
    /// case-insensitively). Every call reads the file afresh; a write rewrites it, creating it if absent.
    /// </summary>
    public class CIniFile
    {
        readonly string path;

        public CIniFile(string path)
        {
            this.path = path;
        }

        public string IniReadString(string section, string key, string defaultValue)
        {
            List<string> lines = ReadLines();
            int start, end;
            if (!FindSection(lines, section, out start, out end))
                return defaultValue;
            int i = FindKey(lines, key, start, end);
            if (i < 0)
                return defaultValue;
            // The value is everything after the first '=', trimmed, so a line "k = a=b" reads as
            // "a=b".
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public int IniReadValue(string section, string key, int defaultValue)
        {
            int value;
            // Passing null as the default makes a missing key fail TryParse just like a
            // non-numeric value, so both cases return defaultValue.
            return int.TryParse(IniReadString(section, key, null), out value) ? value : defaultValue;
        }

        public void IniWriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            int start, end;
            if (!FindSection(lines, section, out start, out end))
            {
                lines.Add("[" + section + "]");
                // A missing section is appended as a new header at the end of the file. Setting
                // start and end to the new count puts the entry directly after that header.
                start = end = lines.Count;
            }
            string entry = key + "=" + value;
            // An existing key is overwritten in place. Otherwise the entry is inserted at end,
            // which is just after the section's last non-blank line and before any trailing blanks
            // or the next header.
            int i = FindKey(lines, key, start, end);
            if (i >= 0)
                lines[i] = entry;
            else
                lines.Insert(end, entry);
            // Using Encoding.Default here and in ReadLines reads and writes the file with the same
            // code page.
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }

        public void IniWriteValue(string section, string key, int value)
        {
            IniWriteString(section, key, value.ToString());
        }

        List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
        }

        // start = first line after the header, end = index of the next header (or the line count)
        // less any trailing blank lines, so new keys go right after the section's last entry.
        static bool FindSection(List<string> lines, string section, out int start, out int end)
        {
            start = end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (!t.StartsWith("[") || !t.EndsWith("]"))
                    continue;
                // Once the wanted section has been found, the next header closes it. With
                // duplicate sections only the first one is read or written.
                if (start >= 0)
                {
                    end = i;
                    break;
                }
                // Spaces inside the brackets are ignored, so "[ Main ]" matches "main".
                if (string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    start = i + 1;
            }
            if (start < 0)
                return false;
            if (end < 0)
                end = lines.Count;
            // Example: header at 0, keys at 1 and 2, a blank line at 3 and the next header at 4.
            // The loop finds start 1 and end 4, then this trim moves end to 3.
            while (end > start && lines[end - 1].Trim().Length == 0)
                end--;
            return true;
        }

        static int FindKey(List<string> lines, string key, int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                // Lines with no '=' or starting with '=' are skipped. The first matching key wins,
                // so a duplicate key later in the section is never read or replaced.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
