/*
 * A Label subclass that starts transparent with white text. Its container constructor also adds
 * the control to the given container and turns on user painting, resize redraw and double
 * buffering, so the label can draw over a parent's background without flicker.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PDFConvert.WinForm.Ucontrol
{
    public class ucBufferLabel:Label
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ucBufferLabel()
        {
            InitializeComponent();
        }

        public ucBufferLabel(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            // These styles are set only in this overload; the parameterless constructor keeps the
            // Label defaults apart from the two colors InitializeComponent assigns.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable
            | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // ucBufferLabel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.White;
            this.ResumeLayout(false);
        }
    }
}
