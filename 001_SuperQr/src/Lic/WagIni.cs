/*
 * Reads and writes key=value pairs in a UTF-8 INI-style text file with plain file I/O, loading the
 * whole file on each call. Both methods scan lines the same way: a trimmed line in square brackets
 * sets the current section, and a key matches inside the wanted section, with names compared
 * ordinally and ignoring case. WriteValue rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SuperQr.Lic
{
    /// <summary>
    /// INI 文件读写（托管实现，不依赖 kernel32）
    /// </summary>
    public class WagIni
    {
        /// <summary>
        /// INI 文件路径
        /// </summary>
        private string _path;

        public WagIni(string path)
        {
            _path = path;
        }

        /// <summary>
        /// 读取值，文件或键不存在时返回默认值
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public string GetString(string section, string key, string def)
        {
            // Null until the first header, so key lines above any header never match a non-null
            // section.
            string cur = null;

            if (!File.Exists(_path))
            {
                return def;
            }

            foreach (var raw in File.ReadAllLines(_path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Only the first '=' splits the line, so a value may contain '='; the i > 0 test
                // skips lines with an empty key.
                int i = line.IndexOf('=');

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    cur = line.Substring(1, line.Length - 2).Trim();
                }
                else if (i > 0 && string.Equals(cur, section, StringComparison.OrdinalIgnoreCase) && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The first match wins; for example, 'Port = 80 ' in the right section gives
                    // '80'.
                    return line.Substring(i + 1).Trim();
                }
            }

            return def;
        }

        /// <summary>
        /// 写入值，文件不存在时创建
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(_path) ? new List<string>(File.ReadAllLines(_path, Encoding.UTF8)) : new List<string>();
            string cur = null;
            int insert = -1;

            for (int n = 0; n < lines.Count; n++)
            {
                string line = lines[n].Trim();
                int i = line.IndexOf('=');

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    cur = line.Substring(1, line.Length - 2).Trim();
                }
                else if (i > 0 && string.Equals(cur, section, StringComparison.OrdinalIgnoreCase) && string.Equals(line.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The old spacing is dropped, and the key takes the casing it was passed with.
                    lines[n] = key + "=" + value;
                    File.WriteAllLines(_path, lines, Encoding.UTF8);
                    return;
                }

                // 新键写在该节最后一个非空行之后
                if (string.Equals(cur, section, StringComparison.OrdinalIgnoreCase) && line.Length > 0)
                {
                    // Points just past the section's last non-empty line, header and comment lines
                    // included, so a new key goes before any blank lines that end the section.
                    insert = n + 1;
                }
            }

            if (insert < 0)
            {
                // No such section exists, so a new header is appended at the end and the key
                // follows it.
                lines.Add("[" + section + "]");
                insert = lines.Count;
            }

            lines.Insert(insert, key + "=" + value);
            File.WriteAllLines(_path, lines, Encoding.UTF8);
        }
    }
}
