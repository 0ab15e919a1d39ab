/*
 * The centred hint text of an empty file page; clicks pass through to the add button beneath it.
 */
using System.Windows;
using System.Windows.Controls;

namespace PDFConvert
{
    public class TextBlockCtrl : TextBlock
    {
        public TextBlockCtrl()
        {
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
            IsHitTestVisible = false;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
