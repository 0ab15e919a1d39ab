/*
 * Shows a small localized notice dialog with a title, two text lines, an icon and one or two
 * buttons, and reports the user's choice through DialogResult. The constructor builds the
 * controls, picks a language, lets xmlHandle apply per-language properties to each control and
 * fills texts from GetINI keyed by the form Name. The Load handler then fills the button captions,
 * loads the icon from disk and, unless cancelShow was set beforehand, hides the second button.
 * Confirm closes with OK and Over closes with Cancel.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllSkinForm;
using PDFConvert.WinForm.Ucontrol;

#endregion

namespace PDFConvert.WinForm
{
    public class frmAutoUpdate : SkinChild
    {
        /// <summary>
        /// Read only in the Load handler, so the caller must set it after construction and before
        /// showing the form; left false, the Over button is disabled and hidden and Confirm is
        /// centered.
        /// </summary>
        public bool cancelShow; 
        /// <summary>
        /// Culture name such as zh-CN that selects both the text entries and the language folder;
        /// Program.iniLanguage is used, and the installed UI culture only when that is null or
        /// empty.
        /// </summary>
        private string iniLanguage =string.Empty;
        /// <summary>
        /// Per-language folder under the startup directory, ending in a backslash, handed to
        /// xmlHandle.
        /// </summary>
        private string spath01 = string.Empty;
        private ucTransparentLabel uctlContent1;
        private ucTransparentLabel uctlTitle;
        private ucTransparentLabel uctlContent2;
        private Label lblOver;
        private Label lblConfirm;
        private PictureBox pbShow1;
        private ini_config ini = new ini_config("config.ini");
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        #region init

        public frmAutoUpdate()
        {
            iniLanguage = Program.iniLanguage;
            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = CultureInfo.InstalledUICulture.Name;
            }
            // InitializeComponent must run before everything below, since every control field is
            // null until it creates them and it sets Name, which all lookups use as their section.
            InitializeComponent();
            // For iniLanguage zh-CN this yields the startup path followed by \zh-CN\.
            spath01 = System.Windows.Forms.Application.StartupPath + "\\" + iniLanguage + "\\";
            xmlHandle pp = new xmlHandle(iniLanguage, spath01);
            pp.comPropertyForm(Name, this);
            pp.comPropertyPictureBox(Name, pbShow1);
            pp.comPropertyLabel(Name, lblConfirm);
            pp.comPropertyLabel(Name, lblOver); 

            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");

            // Each label gets its text before xmlHandle applies its properties, the same order
            // used for both content labels below.
            uctlTitle.Text = Program.mainTitle;
            pp.comPropertyLabel(Name, uctlTitle);

            uctlContent1.Text = GetINI.Language_Load(iniLanguage, Name, "uctlContent1.Text");
            pp.comPropertyLabel(Name, uctlContent1);


            uctlContent2.Text = GetINI.Language_Load(iniLanguage, Name, "uctlContent2.Text");
            pp.comPropertyLabel(Name, uctlContent2);
        }

        #endregion

        #region  从文件中读取信息

        private void frmAutoUpdate_Load(object sender, EventArgs e)
        {
            // Repaints the form before the texts and the image file are loaded.
            Refresh();
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");
            SetLanguage();
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");
            // Image.FromFile throws if images/AutoUpdate.png is missing under the startup path,
            // which ends the Load handler at this point.
            pbShow1.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "/images/AutoUpdate.png");

            if (!cancelShow)
            {
                lblOver.Enabled = false;
                lblOver.Visible = false;
                // Centers Confirm on its own: with Width 360 and the 119-pixel button, Left
                // becomes (360 - 119) / 2 = 120 by integer division.
                lblConfirm.Left = (Width - lblConfirm.Width)/2;
            }
        }

        /// <summary>
        /// Fills both button captions from the language entries; it is called from Load, not from
        /// the constructor.
        /// </summary>
        private void SetLanguage()
        {
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, Name, "lblOver.Text");
        }

        #endregion

        #region 命令按钮

        
        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");
                // Setting DialogResult before Close makes a ShowDialog caller receive OK.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Hover color; MouseLeave restores 36,119,254 from the designer, written in hex.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2477fe");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblOver.BackColor = ColorTranslator.FromHtml("#eb8f13");
                // Over hands Cancel back to a ShowDialog caller.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }

        #endregion
 
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, then the base form
            // releases the rest.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoUpdate));
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.uctlContent2 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent1 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.pbShow1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.Location = new System.Drawing.Point(206, 110);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 116;
            this.lblOver.Text = "Over";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.Location = new System.Drawing.Point(48, 110);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 115;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // uctlContent2
            // 
            this.uctlContent2.AutoSize = true;
            this.uctlContent2.Location = new System.Drawing.Point(99, 76);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(83, 12);
            this.uctlContent2.TabIndex = 114;
            this.uctlContent2.Text = "show content2";
            // 
            // uctlContent1
            // 
            this.uctlContent1.AutoSize = true;
            this.uctlContent1.Location = new System.Drawing.Point(99, 51);
            this.uctlContent1.Name = "uctlContent1";
            this.uctlContent1.Size = new System.Drawing.Size(83, 12);
            this.uctlContent1.TabIndex = 113;
            this.uctlContent1.Text = "show content1";
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(36, 12);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 112;
            this.uctlTitle.Text = "window title";
            // 
            // pbShow1
            // 
            this.pbShow1.BackColor = System.Drawing.Color.Transparent;
            this.pbShow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow1.Location = new System.Drawing.Point(57, 56);
            this.pbShow1.Name = "pbShow1";
            this.pbShow1.Size = new System.Drawing.Size(32, 32);
            this.pbShow1.TabIndex = 131;
            this.pbShow1.TabStop = false;
            // 
            // frmAutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(360, 165);
            this.Controls.Add(this.pbShow1);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAutoUpdate";
            this.Text = "frmAutoUpdate";
            this.Load += new System.EventHandler(this.frmAutoUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
