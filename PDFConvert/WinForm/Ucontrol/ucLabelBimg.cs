using System.Drawing;
using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 以图片为底的标签(悬停/按下时换图)
    /// </summary>
    public class ucLabelBimg : Label
    {
        private Image backgroundImg;

        public ucLabelBimg()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Image BackgroundImg
        {
            get { return backgroundImg; }
            set { backgroundImg = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (backgroundImg != null)
                e.Graphics.DrawImage(backgroundImg, ClientRectangle);
            base.OnPaint(e);
        }
    }
}
