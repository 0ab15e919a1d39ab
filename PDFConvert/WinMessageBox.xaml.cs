/*
 * Modal message dialog whose text and Cancel button are set through two dependency properties. The
 * XAML binds them with ElementName=self. ShowMessage sets both, shows the window modally and
 * returns true only when OK was pressed. Cancel and the × button both give false.
 */
using System.Windows;
using System.Windows.Controls;

namespace PDFConvert
{
    /// <summary>
    /// WinMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class WinMessageBox : DialogWindow
    {
        public WinMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        public static DependencyProperty MessageProperty =
                                DependencyProperty.Register("Message", typeof(string), typeof(WinMessageBox),
                                new PropertyMetadata(string.Empty));
        /// <summary>
        /// The TextBlock reads this through binding, so setting it before ShowDialog is enough to
        /// display the text.
        /// </summary>
        public string Message
        {
            get
            {
                return (string)GetValue(MessageProperty);
            }
            set
            {
                SetValue(MessageProperty, value);
            }
        }

        /// <summary>
        /// Defaults to Collapsed, so the Cancel button stays hidden unless ShowMessage asks for it.
        /// </summary>
        public static DependencyProperty CancelVisibleProperty =
                                DependencyProperty.Register("CancelVisible", typeof(Visibility), typeof(WinMessageBox),
                                new PropertyMetadata(Visibility.Collapsed));
        public Visibility CancelVisible
        {
            get
            {
                return (Visibility)GetValue(CancelVisibleProperty);
            }
            set
            {
                SetValue(CancelVisibleProperty, value);
            }
        }
        #region Event

        /// <summary>
        /// 切换按钮可用状态
        /// </summary>
        /// <param name="sender"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            (sender as Button).IsEnabled = !(sender as Button).IsEnabled;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloase_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return null, which ShowMessage
            // treats the same as Cancel.
            this.Close();
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a modal window also closes it.
            this.DialogResult = true;
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        #endregion

        /// <summary>
        /// For example, ShowMessage("...", false) hides Cancel, leaving OK and × as the only ways
        /// out.
        /// </summary>
        public bool ShowMessage(string msg, bool isShowCancelButton = true)
        {
            Message = msg;
            CancelVisible = isShowCancelButton ? Visibility.Visible : Visibility.Collapsed;
            return ShowDialog() == true;
        }
    }
}
