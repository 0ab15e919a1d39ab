namespace PDFConvert.WinForm
{
    partial class frmMain01Setting02
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.lblOver = new System.Windows.Forms.Label();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent1 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent2 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent3 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.lblFileName = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(346, 2);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.TabIndex = 106;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(55, 18);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.TabIndex = 110;
            this.uctlTitle.Text = "window title";
            // 
            // uctlContent1
            // 
            this.uctlContent1.Location = new System.Drawing.Point(30, 52);
            this.uctlContent1.Name = "uctlContent1";
            this.uctlContent1.Size = new System.Drawing.Size(70, 20);
            this.uctlContent1.TabIndex = 111;
            this.uctlContent1.Text = "uctlContent1";
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(100, 52);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(250, 20);
            this.lblFileName.TabIndex = 112;
            this.lblFileName.Text = "lblFileName";
            // 
            // uctlContent2
            // 
            this.uctlContent2.Location = new System.Drawing.Point(30, 80);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(320, 20);
            this.uctlContent2.TabIndex = 113;
            this.uctlContent2.Text = "uctlContent2";
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(30, 104);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(320, 21);
            this.txtPage.TabIndex = 0;
            this.txtPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPage_KeyDown);
            // 
            // uctlContent3
            // 
            this.uctlContent3.ForeColor = System.Drawing.Color.Gray;
            this.uctlContent3.Location = new System.Drawing.Point(30, 132);
            this.uctlContent3.Name = "uctlContent3";
            this.uctlContent3.Size = new System.Drawing.Size(320, 20);
            this.uctlContent3.TabIndex = 114;
            this.uctlContent3.Text = "uctlContent3";
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.ForeColor = System.Drawing.Color.White;
            this.lblConfirm.Location = new System.Drawing.Point(60, 162);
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
            this.lblOver.ForeColor = System.Drawing.Color.White;
            this.lblOver.Location = new System.Drawing.Point(200, 162);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 109;
            this.lblOver.Text = "Cancel";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // frmMain01Setting02
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 215);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.uctlContent3);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.pbClose);
            this.KeyPreview = true;
            this.Name = "frmMain01Setting02";
            this.Load += new System.EventHandler(this.frmMain01Setting02_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain01Setting02_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label lblOver;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlTitle;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlContent1;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlContent2;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlContent3;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel lblFileName;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
