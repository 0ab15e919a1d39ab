/*
 * Base form for dialogs. It has no system border and paints, behind its child controls, a
 * title-bar strip made of two images and a one-pixel gray frame.
 */
using System.Drawing;
using System.Windows.Forms;
using PDFConvert.WinForm.Properties;

namespace PDFConvert.bllSkinForm
{
    /// <summary>
    /// 对话框基类：无系统边框，画出与主窗体相同的标题栏底图和一像素边框；标题与关闭按钮是各对话框自己的控件
    /// </summary>
    public class SkinChild : Form
    {
        private const int TitleHeight = 36;
        private static readonly Image imgLeft = Resources.topLeft;
        private static readonly Image imgRight = Resources.topRight;

        public SkinChild()
        {
            FormBorderStyle = FormBorderStyle.None;
            // ResizeRedraw repaints the whole form on resize, so the frame and title strip follow
            // the new size.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 对话框大小由布局 XML 以像素给定，子控件也不随字体缩放
        /// </summary>
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // The right image is stretched across the full width first; the left image is then
            // drawn over its own width, so this order matters.
            e.Graphics.DrawImage(imgRight, 0, 0, Width, TitleHeight);
            e.Graphics.DrawImage(imgLeft, 0, 0, imgLeft.Width, TitleHeight);
            using (Pen pen = new Pen(Color.FromArgb(190, 190, 190)))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the form.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
