namespace PDFConvert.WinForm
{
    partial class frmRegDlg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegDlg));
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbShow3 = new System.Windows.Forms.PictureBox();
            this.pbShow1 = new System.Windows.Forms.PictureBox();
            this.pbShow2 = new System.Windows.Forms.PictureBox();
            this.pnlMachineCode = new System.Windows.Forms.Panel();
            this.picCopy = new System.Windows.Forms.PictureBox();
            this.lblMachineCode = new System.Windows.Forms.Label();
            this.pnlRegCode = new System.Windows.Forms.Panel();
            this.lblRegCode = new System.Windows.Forms.Label();
            this.lblTrial = new PDFConvert.WinForm.Ucontrol.ucBorderLabel();
            this.lblBuy = new PDFConvert.WinForm.Ucontrol.ucBorderLabel();
            this.lblRegCodeGet = new PDFConvert.WinForm.Ucontrol.ucBorderLabel();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow2)).BeginInit();
            this.pnlMachineCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).BeginInit();
            this.pnlRegCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRegCode
            // 
            this.txtRegCode.BackColor = System.Drawing.Color.White;
            this.txtRegCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRegCode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRegCode.ForeColor = System.Drawing.Color.FromArgb(1, 122, 245);
            this.txtRegCode.Location = new System.Drawing.Point(92, 8);
            this.txtRegCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.PasswordChar = '*';
            this.txtRegCode.Size = new System.Drawing.Size(317, 19);
            this.txtRegCode.TabIndex = 110;
            this.txtRegCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegCode_KeyDown);
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.BackColor = System.Drawing.Color.White;
            this.txtMachineCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMachineCode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMachineCode.ForeColor = System.Drawing.Color.FromArgb(1, 122, 245);
            this.txtMachineCode.Location = new System.Drawing.Point(86, 5);
            this.txtMachineCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.Size = new System.Drawing.Size(290, 19);
            this.txtMachineCode.TabIndex = 111;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(433, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 116;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // pbShow3
            // 
            this.pbShow3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow3.Location = new System.Drawing.Point(7, 204);
            this.pbShow3.Name = "pbShow3";
            this.pbShow3.Size = new System.Drawing.Size(454, 146);
            this.pbShow3.TabIndex = 125;
            this.pbShow3.TabStop = false;
            // 
            // pbShow1
            // 
            this.pbShow1.BackColor = System.Drawing.Color.Transparent;
            this.pbShow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow1.Location = new System.Drawing.Point(6, 0);
            this.pbShow1.Name = "pbShow1";
            this.pbShow1.Size = new System.Drawing.Size(32, 32);
            this.pbShow1.TabIndex = 129;
            this.pbShow1.TabStop = false;
            // 
            // pbShow2
            // 
            this.pbShow2.BackColor = System.Drawing.Color.Transparent;
            this.pbShow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow2.Location = new System.Drawing.Point(6, 0);
            this.pbShow2.Name = "pbShow2";
            this.pbShow2.Size = new System.Drawing.Size(32, 32);
            this.pbShow2.TabIndex = 130;
            this.pbShow2.TabStop = false;
            // 
            // pnlMachineCode
            // 
            this.pnlMachineCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMachineCode.Controls.Add(this.picCopy);
            this.pnlMachineCode.Controls.Add(this.lblMachineCode);
            this.pnlMachineCode.Controls.Add(this.pbShow1);
            this.pnlMachineCode.Controls.Add(this.txtMachineCode);
            this.pnlMachineCode.Location = new System.Drawing.Point(29, 53);
            this.pnlMachineCode.Name = "pnlMachineCode";
            this.pnlMachineCode.Size = new System.Drawing.Size(420, 32);
            this.pnlMachineCode.TabIndex = 131;
            // 
            // picCopy
            // 
            this.picCopy.Location = new System.Drawing.Point(388, 4);
            this.picCopy.Margin = new System.Windows.Forms.Padding(0);
            this.picCopy.Name = "picCopy";
            this.picCopy.Size = new System.Drawing.Size(24, 24);
            this.picCopy.TabIndex = 131;
            this.picCopy.TabStop = false;
            this.picCopy.Click += new System.EventHandler(this.picCopy_Click);
            this.picCopy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCopy_MouseDown);
            this.picCopy.MouseEnter += new System.EventHandler(this.picCopy_MouseEnter);
            this.picCopy.MouseLeave += new System.EventHandler(this.picCopy_MouseLeave);
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.AutoSize = true;
            this.lblMachineCode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMachineCode.Location = new System.Drawing.Point(45, 8);
            this.lblMachineCode.Name = "lblMachineCode";
            this.lblMachineCode.Size = new System.Drawing.Size(41, 12);
            this.lblMachineCode.TabIndex = 130;
            this.lblMachineCode.Text = "label1";
            this.lblMachineCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlRegCode
            // 
            this.pnlRegCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRegCode.Controls.Add(this.lblRegCode);
            this.pnlRegCode.Controls.Add(this.pbShow2);
            this.pnlRegCode.Controls.Add(this.txtRegCode);
            this.pnlRegCode.Location = new System.Drawing.Point(30, 140);
            this.pnlRegCode.Name = "pnlRegCode";
            this.pnlRegCode.Size = new System.Drawing.Size(412, 32);
            this.pnlRegCode.TabIndex = 132;
            // 
            // lblRegCode
            // 
            this.lblRegCode.AutoSize = true;
            this.lblRegCode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRegCode.Location = new System.Drawing.Point(47, 12);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Size = new System.Drawing.Size(41, 12);
            this.lblRegCode.TabIndex = 131;
            this.lblRegCode.Text = "label1";
            this.lblRegCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrial
            // 
            this.lblTrial.BackColor = System.Drawing.Color.White;
            this.lblTrial.BorderColor = System.Drawing.Color.FromArgb(0, 159, 188);
            this.lblTrial.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrial.ForeColor = System.Drawing.Color.FromArgb(0, 159, 188);
            this.lblTrial.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTrial.Location = new System.Drawing.Point(193, 382);
            this.lblTrial.Margin = new System.Windows.Forms.Padding(0);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblTrial.Size = new System.Drawing.Size(119, 35);
            this.lblTrial.TabIndex = 124;
            this.lblTrial.Text = "Trial";
            this.lblTrial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTrial.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblTrial_MouseClick);
            this.lblTrial.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTrial_MouseDown);
            this.lblTrial.MouseEnter += new System.EventHandler(this.lblTrial_MouseEnter);
            this.lblTrial.MouseLeave += new System.EventHandler(this.lblTrial_MouseLeave);
            // 
            // lblBuy
            // 
            this.lblBuy.BackColor = System.Drawing.Color.FromArgb(253, 161, 39);
            this.lblBuy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBuy.Location = new System.Drawing.Point(333, 382);
            this.lblBuy.Margin = new System.Windows.Forms.Padding(0);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblBuy.Size = new System.Drawing.Size(119, 35);
            this.lblBuy.TabIndex = 123;
            this.lblBuy.Text = "buy";
            this.lblBuy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblBuy_MouseClick);
            this.lblBuy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBuy_MouseDown);
            this.lblBuy.MouseEnter += new System.EventHandler(this.lblBuy_MouseEnter);
            this.lblBuy.MouseLeave += new System.EventHandler(this.lblBuy_MouseLeave);
            // 
            // lblRegCodeGet
            // 
            this.lblRegCodeGet.BackColor = System.Drawing.Color.FromArgb(36, 119, 254);
            this.lblRegCodeGet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRegCodeGet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRegCodeGet.Location = new System.Drawing.Point(20, 382);
            this.lblRegCodeGet.Margin = new System.Windows.Forms.Padding(0);
            this.lblRegCodeGet.Name = "lblRegCodeGet";
            this.lblRegCodeGet.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.lblRegCodeGet.Size = new System.Drawing.Size(119, 35);
            this.lblRegCodeGet.TabIndex = 122;
            this.lblRegCodeGet.Text = "Reg";
            this.lblRegCodeGet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRegCodeGet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblRegCodeGet_MouseClick);
            this.lblRegCodeGet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblRegCodeGet_MouseDown);
            this.lblRegCodeGet.MouseEnter += new System.EventHandler(this.lblRegCodeGet_MouseEnter);
            this.lblRegCodeGet.MouseLeave += new System.EventHandler(this.lblRegCodeGet_MouseLeave);
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(36, 12);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 120;
            this.uctlTitle.Text = "window title";
            // 
            // uctlContent
            // 
            this.uctlContent.AutoSize = true;
            this.uctlContent.Location = new System.Drawing.Point(32, 179);
            this.uctlContent.Name = "uctlContent";
            this.uctlContent.Size = new System.Drawing.Size(47, 12);
            this.uctlContent.TabIndex = 133;
            this.uctlContent.Text = "content";
            // 
            // frmRegDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(470, 423);
            this.Controls.Add(this.uctlContent);
            this.Controls.Add(this.pnlRegCode);
            this.Controls.Add(this.pnlMachineCode);
            this.Controls.Add(this.lblTrial);
            this.Controls.Add(this.lblBuy);
            this.Controls.Add(this.lblRegCodeGet);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbShow3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRegDlg";
            this.Text = "RegDlg01";
            this.Activated += new System.EventHandler(this.frmRegDlg_Activated);
            this.Load += new System.EventHandler(this.frmRegDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow2)).EndInit();
            this.pnlMachineCode.ResumeLayout(false);
            this.pnlMachineCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).EndInit();
            this.pnlRegCode.ResumeLayout(false);
            this.pnlRegCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtRegCode;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.PictureBox pbClose;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlTitle;
        private PDFConvert.WinForm.Ucontrol.ucBorderLabel lblBuy;
        private PDFConvert.WinForm.Ucontrol.ucBorderLabel lblRegCodeGet;
        private PDFConvert.WinForm.Ucontrol.ucBorderLabel lblTrial;
        private System.Windows.Forms.PictureBox pbShow3;
        private System.Windows.Forms.PictureBox pbShow1;
        private System.Windows.Forms.PictureBox pbShow2;
        private System.Windows.Forms.Panel pnlMachineCode;
        private System.Windows.Forms.Label lblMachineCode;
        private System.Windows.Forms.Panel pnlRegCode;
        private System.Windows.Forms.Label lblRegCode;
        private System.Windows.Forms.PictureBox picCopy;
        private PDFConvert.WinForm.Ucontrol.ucTransparentLabel uctlContent;
    }
}
