/*
 * A TextBox that paints gray placeholder text while it is empty and unfocused, and draws its own
 * one-pixel border when BorderStyle is FixedSingle. UserPaint is not set, so the native control
 * still paints its text, and both extras are drawn in WndProc after base processing. The mouse and
 * focus overrides only record hover state and invalidate, so the border color is worked out again
 * on the next paint. With HotTrack on, the border uses HotColor while focused or hovered and
 * BorderColor otherwise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PDFConvert.bllBase;
using System.Runtime.InteropServices;
using System.Drawing;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 带背景文字的文本框
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class ucTextBoxBorder : System.Windows.Forms.TextBox
    {
        private string m_BackGroundText;
        [Description("背景文字"), DefaultValue(true), Category("行为")]
        public string BackGroundText
        {
            get { return m_BackGroundText; }
            set
            {
                m_BackGroundText = value;
                // Invalidate queues a repaint that redraws the placeholder through WndProc, and
                // DrawString also paints it straight away.
                this.Invalidate();
                DrawString();
            }          
        }
        private System.Drawing.Image  img;
        public  System.Drawing.Image Img
        {
            get {return img;}
            set { img = value; }
        }

        private string tag;
        /// <summary>
        /// Hides Control.Tag with a string property; code that reads Tag through a Control or
        /// object reference still gets the base value, not this field.
        /// </summary>
        public new string Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        
        public ucTextBoxBorder()
        {
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable
            | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

        }

        private void DrawString()
        {
            // Draws only when the box has no text and no focus, so typing or focusing lets the
            // next native repaint cover the placeholder. CreateGraphics draws straight onto the
            // client area, centered in ClientRectangle.
            if (!this.Focused && string.IsNullOrEmpty( Text))
            {
                using (Graphics g = this.CreateGraphics())
                {
                    TextRenderer.DrawText(g, BackGroundText, this.Font, this.ClientRectangle, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }
        #region 修改控件外观
        private bool _HotTrack = true;
        /// <summary>
        /// 获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效
        /// </summary>
        [Category("行为"), DefaultValue(true), Description("获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效")]
        public bool HotTrack
        {
            set { _HotTrack = value; this.Invalidate(); }
            get { return _HotTrack; }
        }

        private System.Drawing.Color _BorderColor = System.Drawing.Color.FromArgb(167, 166, 170);
        /// <summary>
        /// 获得或设置控件的边框颜色
        /// </summary>
        [Category("外观"), DefaultValue(typeof(Color), "#A7A6AA"), Description("获得或设置控件的边框颜色")]
        public System.Drawing.Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; this.Invalidate(); }
        }

        private System.Drawing.Color _HotColor = System.Drawing.Color.FromArgb(51, 94, 168);
        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效
        /// </summary>
        [Category("外观"), DefaultValue(typeof(Color), "#335EA8"), Description("获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效")]
        public System.Drawing.Color HotColor
        {
            get { return _HotColor; }
            set { _HotColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// Set on every mouse move and cleared on leave; it is read only while painting the border.
        /// </summary>
        private bool _IsMouseOver = false;

        /// <summary>
        /// With hot-tracking on, this invalidates on every move, so the border is repainted
        /// continuously while the pointer moves over the box.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            _IsMouseOver = true;
            if (_HotTrack) { this.Invalidate(); }
            base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            _IsMouseOver = false;
            if (_HotTrack) { this.Invalidate(); }
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (_HotTrack) { this.Invalidate(); }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (_HotTrack) { this.Invalidate(); }
            base.OnLostFocus(e);
        }
        #endregion

        #region 调用 API 函数
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        #endregion

        #region 控件的消息
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // After the native handling of message 0x000F or 0x0133, the border is drawn on the
            // window DC. That DC covers the whole window, including the border area that
            // client-area drawing cannot reach.
            if (m.Msg == 0x000F || m.Msg == 0x0133)
            {
                IntPtr hDC = GetWindowDC(m.HWnd);
                // A zero DC means nothing can be drawn, so both the border and the placeholder are
                // skipped.
                if (hDC.ToInt32() == 0) return;//画布 
                using (Graphics gh = Graphics.FromHdc(hDC))
                {
                    if (this.BorderStyle == BorderStyle.FixedSingle)//画图
                    {
                        Pen p = new Pen(_BorderColor, 1);
                        if (_HotTrack)
                        {
                            if (this.Focused) { p.Color = _HotColor; }
                            else if (_IsMouseOver) { p.Color = _HotColor; }
                            else { p.Color = _BorderColor; }
                        }
                        gh.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // Width - 1 and Height - 1 are used because a one-pixel pen draws on both
                        // edge coordinates; for a 100 x 20 box the rectangle spans pixels 0 to 99
                        // and 0 to 19.
                        gh.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                        p.Dispose();
                    }
                }

                m.Result = IntPtr.Zero;
                // The DC is released only after the Graphics made by FromHdc has been disposed at
                // the end of the using block.
                ReleaseDC(m.HWnd, hDC); 
            }
            // The placeholder is painted again after each 0x000F message so that the native paint
            // does not leave it erased.
            if (m.Msg == 0x000F)
            {
                DrawString();
            }
        }
        #endregion
         
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

    }
}
