/*
 * Shows the WeChat account's QR code (placeholder art) with its caption.
 */
using System.Windows;

namespace ValdeLia.Dialogs
{
    public partial class WinWeChat : Window
    {
        public WinWeChat()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
        }
    }
}
