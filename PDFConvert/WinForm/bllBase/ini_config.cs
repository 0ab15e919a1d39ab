using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PDFConvert.bllBase
{
    /// <summary>
    /// 程序目录下的配置文件：静态 read_ini 读 config.ini，实例 write_ini 写构造时给出的文件
    /// </summary>
    public class ini_config
    {
        private static readonly string configFile = Path.Combine(Application.StartupPath, "config.ini");
        private string iniFile;

        /// <summary>
        /// 文件名相对于程序目录，不分大小写（"set.ini" 即 Set.ini）
        /// </summary>
        public ini_config(string fileName)
        {
            iniFile = Path.Combine(Application.StartupPath, fileName);
            foreach (string file in Directory.GetFiles(Application.StartupPath))
            {
                if (string.Equals(Path.GetFileName(file), fileName, StringComparison.OrdinalIgnoreCase))
                {
                    iniFile = file;
                }
            }
        }

        /// <summary>
        /// 读 config.ini；没有文件或键时返回 ""
        /// </summary>
        public static string read_ini(string key, string section)
        {
            string value;
            return IniFile.ReadSection(configFile, section, Encoding.UTF8).TryGetValue(key, out value) ? value : "";
        }

        public void write_ini(string key, string value, string section)
        {
            IniFile.WriteValue(iniFile, section, key, value);
        }
    }
}
