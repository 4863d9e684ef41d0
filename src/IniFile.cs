/*
 * Reads and writes key=value lines in an INI file. It loads all lines, finds the [section] header
 * and then the key line, matching both without regard to case. Each write rewrites the whole file.
 * Every call rereads the file, so nothing is cached and outside edits are seen. A section ends at
 * the next line that starts with '[' after trimming.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PelsaTec.AutoUpgrader
{
    /// <summary>
    /// ini文件读写(托管代码实现，不依赖kernel32)
    /// </summary>
    public class IniFile
    {
        private string _Path;

        public IniFile(string path)
        {
            _Path = path;
        }

        /// <summary>
        /// 读取值，文件或键不存在时返回""
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            List<string> lines = ReadLines();
            int i = FindKey(lines, section, key);
            // The value is everything after the first '=', trimmed, so the line a = b=c yields
            // b=c.
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入值，节或键不存在时添加
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + value;
            int i = FindKey(lines, section, key);
            if (i >= 0)
                lines[i] = line;
            else
            {
                // For a new key, a missing section is appended with its header at the end of the
                // file. Otherwise the key goes just before the next header. For example, with
                // lines [A], x=1, a blank line and [B], it lands at index 3, after the blank.
                int s = FindSection(lines, section);
                if (s < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    int end = s + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                        end++;
                    lines.Insert(end, line);
                }
            }
            // The same Encoding.Default is used for reading and writing, so the file keeps one
            // encoding; it is created if it did not exist.
            File.WriteAllLines(_Path, lines.ToArray(), Encoding.Default);
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines, so reads return "" and the first write builds the
            // section from scratch.
            if (!File.Exists(_Path))
                return new List<string>();
            return new List<string>(File.ReadAllLines(_Path, Encoding.Default));
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Surrounding whitespace and letter case are ignored; the first matching header
                // wins, and later duplicate sections are never searched.
                if (string.Equals(lines[i].Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            int s = FindSection(lines, section);
            if (s < 0)
                return -1;
            // Only lines inside that section are scanned. Lines without '=' or starting with it
            // are skipped. A comment such as ;k=v compares as ";k", so it never matches key k.
            for (int i = s + 1; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
