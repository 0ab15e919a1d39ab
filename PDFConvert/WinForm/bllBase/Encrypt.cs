using PDFConvert.WinForm;

namespace PDFConvert.bllBase
{
    public static class Encrypt
    {
        /// <summary>
        /// 提交记录时的程序名（安装名 Set.ini SetupName）
        /// </summary>
        public static string appProgName
        {
            get { return Program.setupName; }
        }
    }
}
