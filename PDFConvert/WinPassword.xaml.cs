/*
 * Asks for the password of an encrypted PDF item and checks it before conversion. OK stores the
 * trimmed password on the item and asks the converter for the page count. A result of -1 keeps the
 * dialog open for another try. On success the page totals are recorded and the dialog closes with
 * true. Cancel warns that the file will be removed and closes without a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PDFConvert.Common;
using PDFConvert.Common.Models;

namespace PDFConvert
{
    /// <summary>
    /// WinPassword.xaml 的交互逻辑
    /// </summary>
    public partial class WinPassword : Window
    {
        /// <summary>
        /// The converter whose GetPageCount tests the entered password.
        /// </summary>
        private AbstractConvert m_Convert;
        /// <summary>
        /// The item shared with the caller; its Password and page fields are changed in place.
        /// </summary>
        private ItemInfomation m_Item;

        public WinPassword(AbstractConvert convert, ItemInfomation info)
        {
            InitializeComponent();
            m_Convert = convert;
            m_Item = info;
            this.txtFileName.Text = info.DisplayFileName;
            this.txtFileName.ToolTip = info.DisplayFileName;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloase_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Leading and trailing spaces are removed before the password is stored on the item.
            this.m_Item.Password = this.txtPassword.Password.Trim();
            var pageCount = m_Convert.GetPageCount(m_Item);
            // -1 from GetPageCount means the password was rejected; the item keeps the wrong
            // password until the next attempt overwrites it.
            if (pageCount == -1)
            {
                FileConvertChannel.ShowMessage("密码错误，请重新输入", "Error", false);
                return;
            }
            m_Item.TotalPages = pageCount;
            m_Item.TotalPagesStr = pageCount.ToString();
            // By default the whole document is converted, so the page limit starts at the total
            // page count.
            m_Item.MaxConvertPages = m_Item.TotalPages;
            this.DialogResult = true;
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Close leaves DialogResult unset, so a caller using ShowDialog gets false.
            FileConvertChannel.ShowMessage("文件已被加密码，取消密码，此文件将移除!", "Error", false);
            this.Close();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws when the left button is not down; the catch ignores that so
                // dragging the title bar cannot crash the dialog.
                DragMove();
            }
            catch (Exception)
            { }
        }
    }
}
