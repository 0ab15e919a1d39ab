namespace PDFConvert.WinForm
{
    partial class frmPasswordDlg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPasswordDlg));
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblCursorPosition = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.uctlContent3 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent2 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent1 = new System.Windows.Forms.Label();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(330, 2);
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
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Arial", 16F);
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(122)))), ((int)(((byte)(245)))));
            this.txtPassword.Location = new System.Drawing.Point(121, 149);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(196, 32);
            this.txtPassword.TabIndex = 109;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblFileName.Font = new System.Drawing.Font("Arial", 10F);
            this.lblFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(122)))), ((int)(((byte)(245)))));
            this.lblFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFileName.Location = new System.Drawing.Point(121, 113);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(40, 16);
            this.lblFileName.TabIndex = 108;
            this.lblFileName.Text = "1.pdf";
            // 
            // lblCursorPosition
            // 
            this.lblCursorPosition.AutoSize = true;
            this.lblCursorPosition.BackColor = System.Drawing.Color.Transparent;
            this.lblCursorPosition.Location = new System.Drawing.Point(132, 36);
            this.lblCursorPosition.Name = "lblCursorPosition";
            this.lblCursorPosition.Size = new System.Drawing.Size(89, 12);
            this.lblCursorPosition.TabIndex = 119;
            this.lblCursorPosition.Text = "CursorPosition";
            this.lblCursorPosition.UseWaitCursor = true;
            this.lblCursorPosition.Visible = false;
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.Location = new System.Drawing.Point(200, 209);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 121;
            this.lblOver.Text = "Over";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.Location = new System.Drawing.Point(41, 209);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 120;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // uctlContent3
            // 
            this.uctlContent3.AutoSize = true;
            this.uctlContent3.Location = new System.Drawing.Point(62, 149);
            this.uctlContent3.Name = "uctlContent3";
            this.uctlContent3.Size = new System.Drawing.Size(11, 12);
            this.uctlContent3.TabIndex = 124;
            this.uctlContent3.Text = "3";
            this.uctlContent3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uctlContent2
            // 
            this.uctlContent2.AutoSize = true;
            this.uctlContent2.Location = new System.Drawing.Point(62, 113);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(11, 12);
            this.uctlContent2.TabIndex = 124;
            this.uctlContent2.Text = "2";
            this.uctlContent2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uctlContent1
            // 
            this.uctlContent1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uctlContent1.Location = new System.Drawing.Point(111, 84);
            this.uctlContent1.Margin = new System.Windows.Forms.Padding(0);
            this.uctlContent1.Name = "uctlContent1";
            this.uctlContent1.Size = new System.Drawing.Size(100, 30);
            this.uctlContent1.TabIndex = 123;
            this.uctlContent1.Text = "1";
            this.uctlContent1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(55, 18);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 122;
            this.uctlTitle.Text = "window title";
            // 
            // frmPasswordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(360, 255);
            this.Controls.Add(this.uctlContent3);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.lblCursorPosition);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.pbClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPasswordDlg";
            this.Text = "PasswordDlg";
            this.Load += new System.EventHandler(this.frmPasswordDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblCursorPosition;
        private System.Windows.Forms.ToolTip toolTip1;
        private Ucontrol.ucTransparentLabel uctlTitle;
        private System.Windows.Forms.Label lblOver;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.Label uctlContent1;
        private Ucontrol.ucTransparentLabel uctlContent2;
        private Ucontrol.ucTransparentLabel uctlContent3;


    }
}
