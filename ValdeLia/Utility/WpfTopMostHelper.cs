using System.Windows;

namespace ValdeLia.Utility
{
    /// <summary>
    /// 以置顶的模式对话框显示窗口
    /// </summary>
    public class WpfTopMostHelper
    {
        public bool? ShowDialogTopMost(Window window, bool isTopMost)
        {
            window.Topmost = isTopMost;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            return window.ShowDialog();
        }
    }
}
