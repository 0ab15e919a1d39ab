/*
 * Modal prompt with a bold title, a message and one or two buttons. Ask returns true only when the
 * first button (okText) is pressed; Ok shows the first button alone, OkCancel both.
 */
using System.Windows;

namespace ValdeLia.Dialogs
{
    public partial class WinTips : Window
    {
        public WinTips()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// icon ("Question", "Error", "Info") 只说明用途, caption 为窗口标题
        /// </summary>
        public static bool Ask(string title, string message, string icon, string caption, string okText, string cancelText, bool isShowCancel)
        {
            WinTips win = new WinTips();
            win.Owner = Application.Current.MainWindow;
            win.Title = caption;
            win.txtTitle.Text = title;
            win.txtMessage.Text = message;
            win.btnOK.Content = okText;
            win.btnCancel.Content = cancelText;
            win.btnCancel.Visibility = isShowCancel ? Visibility.Visible : Visibility.Collapsed;
            return win.ShowDialog() == true;
        }

        public static bool Ok(string title, string message, string icon, string caption)
        {
            return Ask(title, message, icon, caption, "确定", "取消", false);
        }

        public static bool OkCancel(string title, string message, string icon, string caption)
        {
            return Ask(title, message, icon, caption, "确定", "取消", true);
        }
    }
}
