/*
 * Reads and writes single key=value entries in an INI-style UTF-8 text file without the Windows
 * profile API. Both methods scan the file line by line through ParseLine, which tracks the current
 * [section] and returns the value of key lines. Section and key names match case-insensitively. A
 * write rewrites the whole file, changing or inserting one line and leaving the other lines in
 * place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MultiMediaManagement
{
    /// <summary>
    /// ini 文件读写，托管实现（GetPrivateProfileString / WritePrivateProfileString 的做法）
    /// </summary>
    public class IniFileReader
    {
        //读取键值，文件、节或键不存在时返回默认值
        public string ReadIniFile(string section, string key, string def, string filePath, int size)
        {
            if (!File.Exists(filePath))
                return def;
            // Stays null until the first header, so key lines above any [section] never match.
            string cursec = null;
            foreach (string line in File.ReadAllLines(filePath, Encoding.UTF8))
            {
                string curkey = null;
                string value = ParseLine(line, ref cursec, ref curkey);
                if (value != null && SameName(cursec, section) && SameName(curkey, key))
                    return (value.Length < size) ? value : value.Substring(0, size - 1);
            }
            return def;
        }

        //写入键值，文件或节不存在时创建，其他行保持不变
        public void WriteIniFile(string section, string key, string value, string filePath)
        {
            List<string> lines = new List<string>();
            if (File.Exists(filePath))
                lines.AddRange(File.ReadAllLines(filePath, Encoding.UTF8));
            string cursec = null;
            // Holds -1 while the section is unseen, -2 once the key was replaced in place, and
            // otherwise the index just after the section's last non-blank line.
            int insertIdx = -1;//节的最后一行之后
            for (int i = 0; i < lines.Count; i++)
            {
                string curkey = null;
                string oldvalue = ParseLine(lines[i], ref cursec, ref curkey);
                if (!SameName(cursec, section))
                    continue;
                if (oldvalue != null && SameName(curkey, key))
                {
                    lines[i] = key + "=" + value;
                    insertIdx = -2;
                    break;
                }
                // Blank lines do not move the insertion point, so a new key lands after the
                // section's last entry and before any blank separator line.
                if (lines[i].Trim().Length > 0)
                    insertIdx = i + 1;
            }
            // The section was never found, so its header is appended at the end of the file and
            // the key goes right after it.
            if (insertIdx == -1)
            {
                lines.Add("[" + section + "]");
                insertIdx = lines.Count;
            }
            if (insertIdx >= 0)
                lines.Insert(insertIdx, key + "=" + value);
            // Written without a byte order mark.
            File.WriteAllLines(filePath, lines.ToArray(), new UTF8Encoding(false));
        }

        //解析一行：节名更新 section，键值行返回值
        private string ParseLine(string line, ref string section, ref string key)
        {
            string str = line.Trim();
            if (str.StartsWith("[") && str.EndsWith("]"))
            {
                section = str.Substring(1, str.Length - 2).Trim();
                return null;
            }
            int idx = str.IndexOf('=');
            // idx <= 0 drops lines with no '=' and lines that start with '='. Lines starting with
            // ';' are comments.
            if (idx <= 0 || str.StartsWith(";"))
                return null;
            key = str.Substring(0, idx).Trim();
            return str.Substring(idx + 1).Trim();
        }

        private bool SameName(string a, string b)
        {
            // A null name, meaning no section or key seen yet, never matches.
            return a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
