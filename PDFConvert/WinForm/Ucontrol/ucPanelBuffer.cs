/*
 * A Panel that switches on double-buffered user painting in its constructor, so drawing happens
 * off screen and the whole control is redrawn after each resize.
 */
using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 增加简单双缓冲
    /// </summary>
    public class ucPanelBuffer : System.Windows.Forms.Panel
    {

        private System.ComponentModel.IContainer components = null;
        public ucPanelBuffer()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.Selectable |
                     ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);
            // Reapplies the style bits just set so that they take effect on the control.
            UpdateStyles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
