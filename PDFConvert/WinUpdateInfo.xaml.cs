/*
 * Shows update notes and lets the user update now or later. Semicolons in the text become line
 * breaks. "Update now" flags the channel, closes the dialog with false, runs Update and shuts the
 * application down. "Later" and × both return true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ValdeLia.Utility;
using PDFConvert.Common.Models;

namespace PDFConvert
{
    /// <summary>
    /// WinUpdateInfo.xaml 的交互逻辑
    /// </summary>
    public partial class WinUpdateInfo : DialogWindow
    {
        public WinUpdateInfo(string content)
        {
            InitializeComponent();
            // For example, "Faster OCR;Bug fixes" is shown on two lines.
            this.txtContent.Text = content.Replace(";", "\r\n");
        }
        #region 按钮事件
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before shutdown, the same as when the main window closes.
            FileConvertChannel.Singleton.IsAppExit = true;
            // false tells the caller that the application is going to exit, not continue.
            DialogResult = false;
            Update();
            Application.Current.Shutdown();
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // true tells the caller to carry on with the current version.
            DialogResult = true;
        }
        #endregion

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloase_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private static void Update()
        {
            // Opens the download page of the new version in the browser.
            using (System.Diagnostics.Process proc = new System.Diagnostics.Process())
            {
                proc.StartInfo.FileName = "https://www.vendor.example/pdfzhuanhuan";
                proc.Start();
            }
        }
    }
}
