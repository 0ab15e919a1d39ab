using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PDFConvert.bllBase
{
    /// <summary>
    /// 界面文字：程序目录下 &lt;语言&gt;/language.ini（UTF-8，[窗体名] 下 key=value，值中的 \n 为换行）
    /// </summary>
    public static class GetINI
    {
        /// <summary>
        /// 读一个键；没有时返回 ""
        /// </summary>
        public static string Language_Load(string lang, string section, string key)
        {
            return Language_Load(lang, section, new string[] { key })[0];
        }

        /// <summary>
        /// 按顺序读多个键；没有的为 ""
        /// </summary>
        public static string[] Language_Load(string lang, string section, string[] keys)
        {
            Dictionary<string, string> values = IniFile.ReadSection(Path.Combine(Path.Combine(Application.StartupPath, lang), "language.ini"), section, Encoding.UTF8);
            string[] result = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                string value;
                result[i] = values.TryGetValue(keys[i], out value) ? value.Replace("\\n", "\n") : "";
            }
            return result;
        }

        /// <summary>
        /// 依次用 values 替换 text 中的 token（第 n 个 token 换成第 n 个值）
        /// </summary>
        public static string strReplace(string text, string token, params string[] values)
        {
            int at = 0;
            foreach (string value in values)
            {
                at = text.IndexOf(token, at, System.StringComparison.Ordinal);
                if (at < 0)
                {
                    break;
                }
                text = text.Remove(at, token.Length).Insert(at, value);
                at += value.Length;
            }
            return text;
        }
    }
}
