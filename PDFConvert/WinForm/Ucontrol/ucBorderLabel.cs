using System.Drawing;
using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 带边框颜色的标签
    /// </summary>
    public class ucBorderLabel : Label
    {
        private Color borderColor = Color.Transparent;

        /// <summary>
        /// 边框颜色, Transparent 时不画边框
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderColor.A == 0) return;
            using (Pen p = new Pen(borderColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
