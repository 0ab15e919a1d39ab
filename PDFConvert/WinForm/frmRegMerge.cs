/*
 * Shows a localized two-button dialog with a title, two text lines, an icon and a custom close
 * box, and reports the choice through DialogResult. The constructor builds the controls, lets
 * xmlHandle apply per-language properties keyed by the form Name, loads the button icons from the
 * images folder and calls SetLanguage for texts and the close box. Over, Enter or Space close with
 * OK; Escape and the close box close with Cancel. Confirm opens a web page built from Program
 * values and leaves the dialog open.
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
    public class frmRegMerge : SkinChild
    {
        private PictureBox pbClose;
        private ucTransparentLabel uctlTitle;
        /// <summary>
        /// Culture name selecting both the text entries and the language folder; falls back to the
        /// installed UI culture when Program.iniLanguage is null or empty.
        /// </summary>
        private string iniLanguage =string.Empty;
        private Label lblOver;
        private Label lblConfirm;
        private ucTransparentLabel uctlContent2;
        private ucTransparentLabel uctlContent1;
        private string spath01 = string.Empty;
        private PictureBox pbShow1;
        /// <summary>
        /// Images folder under the startup path; SetLanguage and the close-box handlers build file
        /// names from it.
        /// </summary>
        private string pathicon = string.Empty;
        private ini_config ini = new ini_config("config.ini");
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        #region init

        public frmRegMerge()
        {
            iniLanguage = Program.iniLanguage;
            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = CultureInfo.InstalledUICulture.Name;
            }

            // Every control field stays null until InitializeComponent creates it, and Name, the
            // lookup section used below, is set there too.
            InitializeComponent();
            spath01 = System.Windows.Forms.Application.StartupPath + "\\" + iniLanguage + "\\";
            xmlHandle pp = new xmlHandle(iniLanguage, spath01);
            pp.comPropertyForm(Name, this);
            pp.comPropertyPictureBox(Name, pbShow1);
            pp.comPropertyLabel(Name, lblConfirm);
            pp.comPropertyLabel(Name, lblOver);

            // Must be set before SetLanguage below, because SetLanguage loads close_01.png from
            // this folder.
            pathicon = System.Windows.Forms.Application.StartupPath + "/images/";

            // Each button shows its icon at the left; the designer's 30-pixel padding and
            // right-aligned text keep caption and icon apart.
            lblOver.Image = System.Drawing.Image.FromFile(pathicon + "zbzhuce.png");
            lblConfirm.Image = System.Drawing.Image.FromFile(pathicon + "zbgoumai.png");

            uctlTitle.Text = Program.mainTitle;
            pp.comPropertyLabel(Name, uctlTitle);

            pp.comPropertyLabel(Name, uctlContent1);
            pp.comPropertyLabel(Name, uctlContent2);  

            SetLanguage();

            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");

        }

        #endregion

        #region 按键

        private void ffrmRegMerge_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before its child controls; 27 is Escape and
            // closes with Cancel.
            if (e.KeyValue == 27)
            {
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");
                DialogResult = DialogResult.Cancel;
                Close();
            }
            // 13 is Enter and 32 is Space, both closing with OK; the two checks are separate ifs,
            // but one key value can match only one of them.
            if (e.KeyValue == 13 || e.KeyValue == 32)
            {
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        private void SetLanguage()
        {
            this.Text = GetINI.Language_Load(iniLanguage, Name, "this.Text");
            uctlContent1.Text = GetINI.Language_Load(iniLanguage, Name, "uctlContent1.Text");
            uctlContent2.Text = GetINI.Language_Load(iniLanguage, Name, "uctlContent2.Text");  
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, Name, "lblOver.Text");

            // Pins the close box near the top-right corner: with Width 360 its Left is 340, 20
            // pixels from the right edge.
            pbClose.Top = 2 ;
            pbClose.Left = Width - 20;
            // close_01 is the resting image; MouseEnter swaps in close_02, MouseDown close_03, and
            // MouseLeave restores close_01, each swap loading a new Image from disk.
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pathicon + "childClose/close_01.png");
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Closing through the box gives the same Cancel result as Escape.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pathicon + "childClose/close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pathicon + "childClose/close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pathicon + "childClose/close_03.png");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Over returns OK, the same result as Enter or Space, and recolors Confirm rather
                // than itself.
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb24e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#fea027");
        }

        private void lblOver_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed color, shown until the click closes the form.
            lblOver.BackColor = ColorTranslator.FromHtml("#ec8e14");
        }

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            // Confirm leaves DialogResult unset and keeps the dialog open after starting the page.
            if (e.Button == MouseButtons.Left)
            {
                lblOver.BackColor = ColorTranslator.FromHtml("#eb8f13");
                try
                {
                    // The address is a fixed site path followed by Program.httpVersionCurrent,
                    // Program.setupName and Program.httpMachineCode, separated by slashes;
                    // Process.Start hands it to the system's default handler.
                    System.Diagnostics.Process.Start("http://www.pdfshop.example/pdf/buy/" +
                                                     Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    // If the default handler cannot be started, the same address is passed as an
                    // argument to iexplore.exe; an exception from this second call is not caught
                    // here.
                    System.Diagnostics.Process.Start("iexplore.exe",
                                                     "http://www.pdfshop.example/pdf/buy/" +
                                                     Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
            }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2476fe");
        }

        private void lblConfirm_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed color for Confirm, replaced by MouseLeave or MouseEnter afterwards.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#1e5fcb");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose before the base form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegMerge));
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.pbShow1 = new System.Windows.Forms.PictureBox();
            this.uctlContent2 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlContent1 = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
            this.uctlTitle = new PDFConvert.WinForm.Ucontrol.ucTransparentLabel();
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
            this.pbClose.Location = new System.Drawing.Point(334, 2);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 109;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            // 
            // lblOver
            // 
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(161)))), ((int)(((byte)(39)))));
            this.lblOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOver.Location = new System.Drawing.Point(40, 119);
            this.lblOver.Name = "lblOver";
            this.lblOver.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 113;
            this.lblOver.Text = "Over";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseDown);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            // 
            // lblConfirm
            // 
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(119)))), ((int)(((byte)(254)))));
            this.lblConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConfirm.Location = new System.Drawing.Point(201, 119);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Padding = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 112;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseDown);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            // 
            // pbShow1
            // 
            this.pbShow1.BackColor = System.Drawing.Color.Transparent;
            this.pbShow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbShow1.Image = ((System.Drawing.Image)(resources.GetObject("pbShow1.Image")));
            this.pbShow1.Location = new System.Drawing.Point(59, 46);
            this.pbShow1.Name = "pbShow1";
            this.pbShow1.Size = new System.Drawing.Size(32, 32);
            this.pbShow1.TabIndex = 130;
            this.pbShow1.TabStop = false;
            // 
            // uctlContent2
            // 
            this.uctlContent2.AutoSize = true;
            this.uctlContent2.Location = new System.Drawing.Point(107, 66);
            this.uctlContent2.Name = "uctlContent2";
            this.uctlContent2.Size = new System.Drawing.Size(11, 12);
            this.uctlContent2.TabIndex = 126;
            this.uctlContent2.Text = "2";
            this.uctlContent2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uctlContent1
            // 
            this.uctlContent1.AutoSize = true;
            this.uctlContent1.Location = new System.Drawing.Point(107, 38);
            this.uctlContent1.Name = "uctlContent1";
            this.uctlContent1.Size = new System.Drawing.Size(11, 12);
            this.uctlContent1.TabIndex = 125;
            this.uctlContent1.Text = "1";
            // 
            // uctlTitle
            // 
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.Location = new System.Drawing.Point(50, 10);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 114;
            this.uctlTitle.Text = "window title";
            // 
            // frmRegMerge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(360, 165);
            this.Controls.Add(this.pbShow1);
            this.Controls.Add(this.uctlContent2);
            this.Controls.Add(this.uctlContent1);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.pbClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmRegMerge";
            this.Text = "frmRegMerge";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ffrmRegMerge_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
