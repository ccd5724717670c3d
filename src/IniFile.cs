using System;
using System.Collections.Generic;
using System.IO;

namespace KeyLoader
{
    public static class IniFile
    {
        public static string GetString(string section, string key, string defaultValue, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return defaultValue;
            }
            List<string> lines = new List<string>(File.ReadAllLines(fileName));
            int sectionEnd;
            int i = FindKey(lines, section, key, out sectionEnd);
            if (i < 0)
            {
                return defaultValue;
            }
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public static void SetString(string section, string key, string value, string fileName)
        {
            List<string> lines = new List<string>();
            if (File.Exists(fileName))
            {
                lines.AddRange(File.ReadAllLines(fileName));
            }
            int sectionEnd;
            int i = FindKey(lines, section, key, out sectionEnd);
            if (i >= 0)
            {
                lines[i] = key + "=" + value;
            }
            else
            {
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
            }
            File.WriteAllLines(fileName, lines.ToArray());
        }

        // индекс строки "key=value" в секции, sectionEnd - место для новой строки секции (-1, если секции нет)
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            bool isInSection = false;
            sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    isInSection = string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (isInSection)
                    {
                        sectionEnd = i + 1;
                    }
                    continue;
                }
                if (!isInSection)
                {
                    continue;
                }
                int pos = s.IndexOf('=');
                if (pos > 0 && string.Equals(s.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
                if (s.Length > 0)
                {
                    sectionEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
