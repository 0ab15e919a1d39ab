/*
 * One row of the main window's file list, kept in ListViewItem.Tag: the source file, the result
 * path, the page range typed for it, its conversion state and progress, and the "Convert to"
 * choice made for this row alone (empty means the function chosen in the left menu).
 */
namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 文件列表项的状态
    /// </summary>
    public enum StatusType
    {
        Ready,
        Start,
        Pause,
        Done
    }

    /// <summary>
    /// 文件列表项信息
    /// </summary>
    public class ItemInfomation
    {
        public ItemInfomation(string fileFullPath)
        {
            FileFullPath = fileFullPath;
            Status = StatusType.Ready;
        }

        public string FileFullPath { get; set; }
        public string FileFullConvertPath { get; set; }
        public string pageRangeSave { get; set; }
        public StatusType Status { get; set; }
        public bool HasError { get; set; }
        public int PersentValue { get; set; }
        public string ConvertFormat { get; set; }
    }

    /// <summary>
    /// 转换进度: 行号与百分比
    /// </summary>
    public class ProgressInfo
    {
        public int index;
        public int cur;
    }

    public delegate void ErrorMessageHandler(object sender, ErrorMessageArgs args);

    /// <summary>
    /// 转换错误信息
    /// </summary>
    public class ErrorMessageArgs : System.EventArgs
    {
        public string message;
    }
}
