namespace PDFConvert.WinForm
{
    partial class frmEmail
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
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.lblOver = new System.Windows.Forms.Label();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent1 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent2 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.txtContact = new System.Windows.Forms.TextBox();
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
            this.uctlContent1.Size = new System.Drawing.Size(320, 20);
            this.uctlContent1.TabIndex = 111;
            this.uctlContent1.Text = "uctlContent1";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(30, 74);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(320, 100);
            this.txtMessage.TabIndex = 0;
            // 
            // uctlContent2
            // 
            // 
            this.uctlContent2.Location = new System.Drawing.Point(30, 182);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(320, 20);
            this.uctlContent2.TabIndex = 113;
            this.uctlContent2.Text = "uctlContent2";
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(30, 204);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(320, 21);
            this.txtContact.TabIndex = 1;
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.ForeColor = System.Drawing.Color.White;
            this.lblConfirm.Location = new System.Drawing.Point(60, 242);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 108;
            this.lblConfirm.Text = "Send";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.ForeColor = System.Drawing.Color.White;
            this.lblOver.Location = new System.Drawing.Point(200, 242);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 109;
            this.lblOver.Text = "Cancel";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // frmEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 295);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.txtContact);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.pbClose);
            this.KeyPreview = true;
            this.Name = "frmEmail";
            this.Load += new System.EventHandler(this.frmEmail_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEmail_KeyDown);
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
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.TextBox txtContact;
    }
}
