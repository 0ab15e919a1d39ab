using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 双缓冲图片框
    /// </summary>
    public class ucBufferPicture : PictureBox
    {
        public ucBufferPicture()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
    }
}
