using System.Collections.Specialized;
using System.Net;
using PDFConvert.WinForm;

namespace PDFConvert.bllBase
{
    /// <summary>
    /// 产品版本：标题上的试用版字样、向服务器提交记录
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// 产品版本自动识别：未注册时标题后加上当前语言的试用版字样
        /// </summary>
        public static string appReg(string title)
        {
            if (new reg().Is_Reg())
            {
                return title;
            }
            return title + " " + GetINI.Language_Load(Program.iniLanguage, "Version.cs", "MSG_01");
        }

        /// <summary>
        /// 以表单 POST 提交三对参数，出错不管
        /// </summary>
        public static void Post(string url, string name1, string value1, string name2, string value2, string name3, string value3)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection form = new NameValueCollection();
                    form.Add(name1, value1);
                    form.Add(name2, value2);
                    form.Add(name3, value3);
                    client.UploadValues(url, "POST", form);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 提交时使用的参数名
        /// </summary>
        public static string GetParamName(string name)
        {
            return name;
        }
    }
}
