namespace PDFConvert.WinForm
{
    partial class frmDownloadTip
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownloadTip));
            this.lblPrompt1 = new System.Windows.Forms.Label();
            this.lblPrompt2 = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucBufferLabel();
            this.ucProgressBarCircular2_1 = new PDFConvert.WinForm.Ucontrol.ucProgressBarCircular();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrompt1
            // 
            this.lblPrompt1.AutoSize = true;
            this.lblPrompt1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPrompt1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrompt1.Location = new System.Drawing.Point(129, 243);
            this.lblPrompt1.Name = "lblPrompt1";
            this.lblPrompt1.Size = new System.Drawing.Size(74, 21);
            this.lblPrompt1.TabIndex = 105;
            this.lblPrompt1.Text = "初次使用";
            // 
            // lblPrompt2
            // 
            this.lblPrompt2.AutoSize = true;
            this.lblPrompt2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblPrompt2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrompt2.Location = new System.Drawing.Point(83, 274);
            this.lblPrompt2.Name = "lblPrompt2";
            this.lblPrompt2.Size = new System.Drawing.Size(170, 21);
            this.lblPrompt2.TabIndex = 104;
            this.lblPrompt2.Text = "正在下载安装内核程序";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(310, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.TabIndex = 0;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.BackColor = System.Drawing.Color.Transparent;
            this.uctlTitle.ForeColor = System.Drawing.Color.White;
            this.uctlTitle.Location = new System.Drawing.Point(39, 9);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 111;
            this.uctlTitle.Text = "window title";
            // 
            // ucProgressBarCircular2_1
            // 
            this.ucProgressBarCircular2_1.BackColor = System.Drawing.Color.Transparent;
            this.ucProgressBarCircular2_1.Location = new System.Drawing.Point(83, 62);
            this.ucProgressBarCircular2_1.Name = "ucProgressBarCircular2_1";
            this.ucProgressBarCircular2_1.ProgressColor = System.Drawing.Color.FromArgb(41, 197, 230);
            this.ucProgressBarCircular2_1.Size = new System.Drawing.Size(150, 150);
            this.ucProgressBarCircular2_1.TabIndex = 1;
            // 
            // frmDownloadTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 340);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lblPrompt1);
            this.Controls.Add(this.lblPrompt2);
            this.Controls.Add(this.ucProgressBarCircular2_1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDownloadTip";
            this.Text = "frmDownloadTip";
            this.Load += new System.EventHandler(this.frmDownloadTip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PDFConvert.WinForm.Ucontrol.ucProgressBarCircular ucProgressBarCircular2_1;
        private System.Windows.Forms.Label lblPrompt1;
        private System.Windows.Forms.Label lblPrompt2;
        private System.Windows.Forms.PictureBox pbClose;
        private PDFConvert.WinForm.Ucontrol.ucBufferLabel uctlTitle;
    }
}
