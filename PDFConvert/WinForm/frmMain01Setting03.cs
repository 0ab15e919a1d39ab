namespace PDFConvert.WinForm
{
    /// <summary>
    /// 章节页码设置: 转换的页码范围, 确定后写入 Tag. 与首尾合并设置同一界面和布局, 文字取自本窗体的语言段
    /// </summary>
    public class frmMain01Setting03 : frmMain01Setting02
    {
        public frmMain01Setting03()
        {
            Name = "frmMain01Setting03";
        }
    }
}
