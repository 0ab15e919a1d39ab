/*
 * Keeps one instance of the program settings and login fields, built when the class is first used;
 * its constructor reads Setting.ini. LoadConfig reads key=value lines and replaces a default only
 * for keys that are present. SaveConfig rewrites the whole file with the six settings. MaxPage is
 * fixed in code and is never read from or written to the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PDFConvert.Common.Models
{
    /// <summary>
    /// 程序设置(输出目录与方式, 选中的菜单, 转换选项) 与启动时从 Transffer 取来的登录信息.
    /// 设置存于程序目录的 Setting.ini ([Setting] 下 key=value), 第一次取 Singleton 时读入, SaveConfig 写回
    /// </summary>
    public class SystemInfos
    {
        /// <summary>
        /// Static fields initialize in text order, so this must stay above m_Singleton, whose
        /// constructor reads it.
        /// </summary>
        public static readonly string ConfigPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setting.ini");

        private static readonly SystemInfos m_Singleton = new SystemInfos();
        public static SystemInfos Singleton
        {
            get { return m_Singleton; }
        }

        private SystemInfos()
        {
            // Property initializers have already run by now, so values from the file override the
            // defaults.
            LoadConfig();
        }

        #region 登录信息(来自 Transffer)
        /// <summary>
        /// The login fields are neither loaded nor saved with the settings.
        /// </summary>
        public bool BoolLogin { get; set; }
        public bool IsReg { get; set; }
        public string sm_vFrom { get; set; }
        public string sm_vMacId { get; set; }
        public string sm_vRegId { get; set; }
        public string LogURL { get; set; }
        public string TempDirName { get; set; }
        #endregion

        #region 设置
        /// <summary>
        /// 自定义输出目录
        /// </summary>
        public string OutDir { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// "0" 原文件夹, "1" 自定义目录
        /// </summary>
        public string OutMode { get; set; } = "0";
        /// <summary>
        /// 打开的菜单 (expander1..4)
        /// </summary>
        public string ModSeq { get; set; } = "1";
        /// <summary>
        /// "0" 输出 docx, "1" 输出 doc
        /// </summary>
        public string NotePat { get; set; } = "0";
        /// <summary>
        /// "1" 速度优先, "0" 质量优先
        /// </summary>
        public string DocLev { get; set; } = "0";
        /// <summary>
        /// "1" 图片合并为一个文件, "0" 不合并
        /// </summary>
        public string Amal { get; set; } = "1";
        /// <summary>
        /// 非会员每个文件可转换的页数
        /// </summary>
        public int MaxPage { get; } = 5;
        #endregion

        private void LoadConfig()
        {
            if (!File.Exists(ConfigPath))
            {
                return;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(ConfigPath))
            {
                int index = line.IndexOf('=');
                // Lines without '=', or starting with it, such as "[Setting]", are skipped.
                if (index > 0)
                {
                    // Each line is split at the first '=': "OutDir=a=b" gives key OutDir and value
                    // "a=b"; a repeated key keeps its last value.
                    values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
            string value;
            // Values are stored unchecked; an OutMode of "2" is kept and later treated like "0".
            if (values.TryGetValue("OutDir", out value)) OutDir = value;
            if (values.TryGetValue("OutMode", out value)) OutMode = value;
            if (values.TryGetValue("ModSeq", out value)) ModSeq = value;
            if (values.TryGetValue("NotePat", out value)) NotePat = value;
            if (values.TryGetValue("DocLev", out value)) DocLev = value;
            if (values.TryGetValue("Amal", out value)) Amal = value;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public void SaveConfig()
        {
            // The file is overwritten each time, and write errors are not caught here.
            File.WriteAllLines(ConfigPath, new string[]
            {
                "[Setting]",
                "OutDir=" + OutDir,
                "OutMode=" + OutMode,
                "ModSeq=" + ModSeq,
                "NotePat=" + NotePat,
                "DocLev=" + DocLev,
                "Amal=" + Amal
            });
        }
    }
}
