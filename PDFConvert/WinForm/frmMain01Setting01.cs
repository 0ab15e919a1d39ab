/*
 * Shows a modal dialog that asks for a password for one file and hands it back to the caller
 * through Tag. The constructor styles the controls from the language XML, keyed by the form's
 * Name. Load then fills in the texts from the language INI and shows the file name taken from
 * AccessibleName, so the caller must set AccessibleName before showing the form. Enter in the
 * password box or a left click on the confirm label ends with DialogResult.OK. Escape, the close
 * picture and the cancel label end with Cancel and leave Tag as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDFConvert.bllBase;

namespace PDFConvert.WinForm
{
    /// <summary>
    /// Excel/Word密码设置: 确定后密码写入 Tag
    /// </summary>
    public partial class frmMain01Setting01 : PDFConvert.bllSkinForm.SkinChild
    {
        /// <summary>
        /// 文件总页数 (调用者设置)
        /// </summary>
        public int pageCount = 0;
        /// <summary>
        /// Copied once when the instance is created, so a later change to Program.iniLanguage does
        /// not affect a dialog that already exists.
        /// </summary>
        string iniLanguage = Program.iniLanguage;
        string spath01 = string.Empty;
        string spathicon = string.Empty;
        public frmMain01Setting01()
        {
            InitializeComponent();

            // Both paths end in a slash so file names can be appended directly, as the
            // close-button images are below.
            spath01 = Application.StartupPath + "/" + iniLanguage + "/";
            spathicon = Application.StartupPath + "/images/";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);

            // Every styling call passes Name, so renaming the form changes which settings are
            // looked up.
            xh.comPropertyForm(Name, this);
            xh.comPropertyLabel(Name, lblConfirm);
            xh.comPropertyLabel(Name, lblOver);
            xh.comPropertyLabel(Name, uctlContent1);
            xh.comPropertyLabel(Name, uctlContent2);
            xh.comPropertyLabel(Name, uctlContent3);
            xh.comPropertyLabel(Name, lblFileName);
            xh.comPropertyTextBox(Name, txtPassword);

            pbClose.Top = 2;
            // Puts the close picture 20 pixels from the right edge after styling; a form 380 wide
            // puts it at 360.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");

            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(Name, uctlTitle);
        }

        private void frmMain01Setting01_Load(object sender, EventArgs e)
        {
            // Each lookup uses this.Name as the section and the control name plus .Text as the
            // key.
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent1.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent1.Text");
            uctlContent2.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent2.Text");
            uctlContent3.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent3.Text");
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
            //文件名字
            lblFileName.Text = pubMethod.GetFirstString(this.AccessibleName ?? "", 40);
            // The tooltip gets the full AccessibleName, while the label only shows what
            // GetFirstString returns for a limit of 40.
            toolTip1.SetToolTip(lblFileName, this.AccessibleName);
        }

        /// <summary>
        /// 密码写入 Tag (空为不设置)
        /// </summary>
        private void SaveSetting()
        {
            // Stored exactly as typed, with no trimming or check, so any text including spaces is
            // accepted.
            this.Tag = txtPassword.Text;
            // Setting DialogResult before Close makes ShowDialog return OK; the caller should read
            // Tag only in that case.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter saves; other keys reach the text box normally.
            if (e.KeyCode == Keys.Enter)
            {
                SaveSetting();
            }
        }

        private void frmMain01Setting01_KeyDown(object sender, KeyEventArgs e)
        {
            // Cancel never writes Tag, so no password should be read from it after this path.
            if (e.KeyCode == Keys.Escape) { DialogResult = DialogResult.Cancel; this.Close(); }
        }

        #region lblClose
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored; only a left click closes.
            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // The hover, leave and press handlers swap among three images: 01 normal, 02 hover, 03
            // pressed.
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_03.png");
        }
        #endregion

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            // Same save path as Enter in the password box.
            if (e.Button == MouseButtons.Left) { SaveSetting(); }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Lighter blue on hover; MouseLeave sets it back to #2477fe.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2477fe");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { DialogResult = DialogResult.Cancel; this.Close(); }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            // Lighter orange on hover; MouseLeave sets it back to #fda127.
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }
    }
}
