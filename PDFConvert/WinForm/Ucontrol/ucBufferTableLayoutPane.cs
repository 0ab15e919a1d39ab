using System.ComponentModel;
using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 使用双缓冲绘制的 TableLayoutPanel，减少闪烁。
    /// </summary>
    public class ucBufferTableLayoutPane : TableLayoutPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 构造函数
        public ucBufferTableLayoutPane()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

           // 缓冲双缓冲闪烁的问题
            SetStyle(ControlStyles.UserPaint |ControlStyles.ResizeRedraw| ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            //强制分配样式重新应用到控件上
            base.UpdateStyles();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
