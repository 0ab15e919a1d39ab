/*
 * Dialog that lists conversion failures: ShowMessage joins each item's source path and error
 * message into the bound Message text, then shows the window modally and returns whether it closed
 * with a true result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace PDFConvert
{
    /// <summary>
    /// WinConvertShowResult.xaml 的交互逻辑
    /// </summary>
    public partial class WinConvertShowResult : DialogWindow
    {
        public static DependencyProperty MessageProperty =
          DependencyProperty.Register("Message", typeof(string), typeof(WinConvertShowResult),
          new PropertyMetadata(string.Empty));

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public WinConvertShowResult()
        {
            InitializeComponent();
            this.Loaded += WinConvertShowResult_Loaded;
        }

        void WinConvertShowResult_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnCloase_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public bool ShowMessage(List<PDFConvert.Common.Models.ItemInfomation> itemList)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var item in itemList)
            {
                // A blank-line separator goes only between entries, so two failures give "a …
                // \r\n\r\n b …" with nothing trailing.
                if (builder.Length > 0)
                {
                    builder.Append("\r\n\r\n");
                }
                builder.Append(item.SourceFilePath + "\t" + "转换失败，原因：" + item.Error.Message);
            }
            // The caller's list is emptied before the dialog opens, so it holds no items after
            // this call.
            itemList.Clear();

            Message = builder.ToString();
            return ShowDialog() == true;
        }
    }
}
