/*
 * Asks the user for a password for one file and hands it back through the public new_password
 * field and the DialogResult. The constructor picks the UI language, builds the controls, then
 * loads localized text and control properties through xmlHandle and GetINI, and loads images from
 * the images folder under the startup path. On load the file name label is filled in, shortened
 * with a tooltip when the name is long. Confirm copies the text box into new_password and closes
 * with OK. The close picture and Over both close with Cancel, leaving new_password unchanged. The
 * mouse handlers only swap images or back colors as hover and press feedback.
 */
using PDFConvert.bllBase;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PDFConvert.WinForm
{
    /// <summary>
    /// 加密界面
    /// </summary>
    public partial class frmPasswordDlg : PDFConvert.bllSkinForm.SkinChild
    {
        /// <summary>
        /// The caller reads this after the dialog closes. Only a left click on Confirm sets it, so
        /// it stays empty when the dialog is cancelled.
        /// </summary>
        public string new_password = string.Empty;
        private string file_name = string.Empty;
        private string iniLanguage = string.Empty;//语言
        string spath01 = string.Empty;
        private readonly string spathicon = string.Empty;
        PDFConvert.bllBase.ini_config ini = new PDFConvert.bllBase.ini_config("config.ini");

        public frmPasswordDlg(string file_name)
        {
            this.file_name = file_name;
            iniLanguage = Program.iniLanguage;
            if (string.IsNullOrEmpty(iniLanguage))
            {
                // With no configured language, the installed UI culture name (for example "zh-CN")
                // selects the language folder and text set.
                iniLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;
            }
            // This must run before the lines below, because they write to the controls it creates.
            InitializeComponent();

            // The folder named after the language under the startup path, passed to xmlHandle for
            // the localized control properties.
            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            spathicon = Application.StartupPath + "/images/";
            xmlHandle xmlHelper = new xmlHandle(iniLanguage, spath01);
            xmlHelper.comPropertyForm(this.Name, this);
            xmlHelper.comPropertyLabel(this.Name, lblConfirm);
            xmlHelper.comPropertyLabel(this.Name, lblOver);
            this.Text = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "this.Text");

            uctlTitle.Text = Program.mainTitle;
            xmlHelper.comPropertyLabel(this.Name, uctlTitle);

            lblConfirm.Text = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "lblConfirm.Text");
            lblOver.Text = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "lblOver.Text");

            pbClose.BackgroundImage = Image.FromFile(spathicon + "close_01.png");

            //内容
            string content = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "uctlContent1.Text");
            uctlContent1.Text = content;
            xmlHelper.comPropertyLabel(this.Name, uctlContent1);
            uctlContent1.Image = Image.FromFile(spathicon + "jiami.png");

            content = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "uctlContent2.Text");
            uctlContent2.Text = content;
            xmlHelper.comPropertyLabel(this.Name, uctlContent2);

            content = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "uctlContent3.Text");
            uctlContent3.Text = content;
            xmlHelper.comPropertyLabel(this.Name, uctlContent3);

            xmlHelper.comPropertyLabel(this.Name, lblFileName);
            xmlHelper.comPropertyTextBox(this.Name, txtPassword);

            pbClose.Top = 2;
            // Puts the close picture 20 px from the form's right edge, which matches its designer
            // width of 20.
            pbClose.Left = this.Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");
        }
        //窗口加载
        private void frmPasswordDlg_Load(object sender, EventArgs e)
        {
            this.Refresh();//刷新
            this.Text = PDFConvert.bllBase.GetINI.Language_Load(iniLanguage, Name, "this.Text");
            //显原文件名
            if (file_name.Length > 18)
            {
                // For names longer than 18 characters, the label shows GetFirstString(file_name,
                // 20) plus ".." and the extension, and the tooltip keeps the full name.
                string shortName = pubMethod.GetFirstString(file_name, 20) + ".." + Path.GetExtension(file_name);
                toolTip1.SetToolTip(lblFileName, file_name);
                toolTip1.Active = true;
                lblFileName.Text = shortName;
            }
            else
            {
                lblFileName.Text = file_name;
            }
        }
        //关闭
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The pressed image is shown just before the form closes with Cancel.
                pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_03.png");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        //鼠标移处关闭按钮
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_02.png");
        }
        //鼠标移除关闭按钮
        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");
        }
        // 鼠标按下关闭
        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_03.png");
        }
        //确定按钮
        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            //左单击
            if (e.Button == MouseButtons.Left)
            {
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");
                // The password is copied before closing so the caller can read it after ShowDialog
                // returns. An empty text box gives an empty password with an OK result.
                new_password = txtPassword.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        /// <summary>
        /// Entering lightens the blue, and leaving restores #2477fe, which is the designer color
        /// (36,119,254).
        /// </summary>
        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }
        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2477fe");
        }
        /// <summary>
        /// Over behaves like the close picture: it returns Cancel without touching new_password.
        /// </summary>
        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            //左单击
            if (e.Button == MouseButtons.Left)
            {
                lblOver.BackColor = ColorTranslator.FromHtml("#eb8f13");

                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }
        /// <summary>
        /// #fda127 is the designer back color (253,161,39), so leaving undoes the hover color.
        /// </summary>
        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }
    }
}
