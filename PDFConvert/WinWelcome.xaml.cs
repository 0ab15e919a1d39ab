/*
 * Splash window that runs the licence setup on a background task, then opens the main window on
 * the UI thread. It hides itself instead of closing and shuts the application down when the main
 * window closes.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ValdeLia.Utility;
using PDFConvert.Common.Licence;
using PDFConvert.Common.Models;

namespace PDFConvert
{
    /// <summary>
    /// WinWelcome.xaml 的交互逻辑
    /// </summary>
    public partial class WinWelcome : NormalWindow
    {
        private WinMain m_Win;
        public WinWelcome()
        {
            InitializeComponent();
            this.Loaded += WinWelcome_Loaded;
        }

        private void WinWelcome_Loaded(object sender, RoutedEventArgs e)
        {
            // The licence setup runs off the UI thread so this window stays responsive while it
            // finishes.
            Task.Factory.StartNew(() =>
            {
                PDFConvert.Common.Licence.LicenceHelper.InitPDFLicence();
                // 异步检查PDF证书
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // The window is hidden but still open, which is why win_Closed has to end the
                    // application explicitly.
                    this.Hide();
                    #region 显示主窗口
                    m_Win = new WinMain();
                    m_Win.Closed += win_Closed;
                    m_Win.Show();
                    FileConvertChannel.Singleton.MainWindow = m_Win;
                    #endregion
                }));
            });
        }
        void win_Closed(object sender, EventArgs e)
        {
            // Without this, the hidden welcome window would keep the application running after the
            // main window closes.
            Application.Current.Shutdown();
        }
    }
}
