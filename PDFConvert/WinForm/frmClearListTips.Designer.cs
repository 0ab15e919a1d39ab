namespace PDFConvert.WinForm
{
    partial class frmClearListTips
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClearListTips));
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.lblOver = new System.Windows.Forms.Label();
            this.uctlContent = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.pbShow1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(333, 3);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 106;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.Location = new System.Drawing.Point(60, 122);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 108;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.Location = new System.Drawing.Point(218, 122);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 109;
            this.lblOver.Text = "Over";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // uctlContent
            // 
            this.uctlContent.AutoSize = true;
            this.uctlContent.Location = new System.Drawing.Point(111, 69);
            this.uctlContent.Name = "uctlContent";
            this.uctlContent.Size = new System.Drawing.Size(53, 12);
            this.uctlContent.TabIndex = 111;
            this.uctlContent.Text = "显示内容";
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(55, 18);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(41, 12);
            this.uctlTitle.TabIndex = 110;
            this.uctlTitle.Text = "window title";
            // 
            // pbShow1
            // 
            this.pbShow1.BackColor = System.Drawing.Color.Transparent;
            this.pbShow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow1.Image = ((System.Drawing.Image)(resources.GetObject("pbShow1.Image")));
            this.pbShow1.Location = new System.Drawing.Point(57, 59);
            this.pbShow1.Name = "pbShow1";
            this.pbShow1.Size = new System.Drawing.Size(32, 32);
            this.pbShow1.TabIndex = 131;
            this.pbShow1.TabStop = false;
            // 
            // frmClearListTips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(366, 171);
            this.Controls.Add(this.pbShow1);
            this.Controls.Add(this.uctlContent);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.pbClose);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmClearListTips";
            this.Load += new System.EventHandler(this.frmClearListTips_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClearListTips_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label lblOver;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlTitle;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlContent;
        private System.Windows.Forms.PictureBox pbShow1;
    }
}
