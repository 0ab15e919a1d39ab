using System.Drawing;
using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 透明背景标签
    /// </summary>
    public class ucTransparentLabel : Label
    {
        public ucTransparentLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }
    }
}
