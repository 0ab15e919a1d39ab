using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PDFConvert.bllBase
{
    /// <summary>
    /// INI 文件读取（[section] 后接 key=value 行；同名 section 可出现多次，其键合并，先出现的为准）
    /// </summary>
    public class IniFile
    {
        private string path;
        /// <summary>
        /// 窗体与后台线程都会读写配置，读写逐个进行（如同系统的 INI 函数）
        /// </summary>
        private static readonly object fileLock = new object();

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取键值；没有文件或键时返回 def，结果最多 bufSize - 1 个字符
        /// </summary>
        public string IniReadValue(string section, string key, string def, string encodingName = "utf-8", int bufSize = 1024)
        {
            string value;
            if (!ReadSection(path, section, Encoding.GetEncoding(encodingName)).TryGetValue(key, out value))
            {
                value = def;
            }
            return value.Length < bufSize ? value : value.Substring(0, bufSize - 1);
        }

        /// <summary>
        /// 读出一个 section 的全部键值（键不分大小写）；没有文件时为空
        /// </summary>
        internal static Dictionary<string, string> ReadSection(string file, string section, Encoding encoding)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] lines;
            lock (fileLock)
            {
                if (!File.Exists(file))
                {
                    return values;
                }
                lines = File.ReadAllLines(file, encoding);
            }
            bool inSection = false;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (inSection && eq > 0 && !values.ContainsKey(line.Substring(0, eq).Trim()))
                {
                    values.Add(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
                }
            }
            return values;
        }

        /// <summary>
        /// 写入键值（UTF-8）：改写 section 中已有的键，否则加在该 section 末尾；没有该 section 时加在文件末尾
        /// </summary>
        internal static void WriteValue(string file, string section, string key, string value)
        {
            lock (fileLock)
            {
                WriteLocked(file, section, key, value);
            }
        }

        private static void WriteLocked(string file, string section, string key, string value)
        {
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file, Encoding.UTF8)) : new List<string>();
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (end >= 0)
                    {
                        break;
                    }
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    {
                        end = i + 1;
                    }
                    continue;
                }
                if (end < 0)
                {
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(file, lines.ToArray());
                    return;
                }
                if (line.Length > 0)
                {
                    end = i + 1;
                }
            }
            if (end < 0)
            {
                lines.Add("[" + section + "]");
                end = lines.Count;
            }
            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(file, lines.ToArray());
        }
    }
}
