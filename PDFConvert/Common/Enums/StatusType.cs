/*
 * Row states; the queue converts only Converting rows and waits on Paused ones.
 */
namespace PDFConvert.Common.Enums
{
    /// <summary>
    /// 列表中文件的状态
    /// </summary>
    public enum StatusType
    {
        Waiting,
        Converting,
        Paused,
        Success,
        Failed,
        Removed
    }
}
