/*
 * Feedback dialog. The constructor styles the controls from language XML through xmlHandle, and
 * Load then replaces their texts with strings from GetINI. Send checks that the message is not
 * blank, posts the message and contact through Version.Post, confirms, and closes with OK. Escape,
 * the close picture and the cancel label all close with Cancel. Mouse events swap button images
 * and colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDFConvert.bllBase;
using Version = PDFConvert.bllBase.Version;

namespace PDFConvert.WinForm
{
    /// <summary>
    /// 意见反馈: 反馈内容和联系方式提交到服务器
    /// </summary>
    public partial class frmEmail : PDFConvert.bllSkinForm.SkinChild
    {
        /// <summary>
        /// The language is read once, when the form is built.
        /// </summary>
        string iniLanguage = Program.iniLanguage;
        string spath01 = string.Empty;
        string spathicon = string.Empty;
        public frmEmail()
        {
            InitializeComponent();

            // Folder named by the language under the startup path; xmlHandle reads from it.
            spath01 = Application.StartupPath + "/" + iniLanguage + "/";
            spathicon = Application.StartupPath + "/images/";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);

            // Each call is keyed by the form's Name together with the control.
            xh.comPropertyForm(Name, this);
            xh.comPropertyLabel(Name, lblConfirm);
            xh.comPropertyLabel(Name, lblOver);
            xh.comPropertyLabel(Name, uctlContent1);
            xh.comPropertyLabel(Name, uctlContent2);
            xh.comPropertyTextBox(Name, txtMessage);
            xh.comPropertyTextBox(Name, txtContact);

            pbClose.Top = 2;
            // Set after comPropertyForm, so Left uses the form width at that point; 20 is the
            // close button's width.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");

            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(Name, uctlTitle);
        }

        private void frmEmail_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so these strings replace whatever text the XML
            // styling left.
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent1.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent1.Text");
            uctlContent2.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent2.Text");
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
        }

        /// <summary>
        /// 提交反馈
        /// </summary>
        private void SendMessage()
        {
            string MSG_Alert = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
            // A message of only whitespace counts as empty; focus goes back to the box, and
            // nothing is sent.
            if (txtMessage.Text.Trim().Length == 0)
            {
                MessageBox.Show(GetINI.Language_Load(iniLanguage, this.Name, "MSG_02"), MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMessage.Focus();
                return;
            }
            // The body is the message, then CRLF, then the contact, which may be empty.
            Version.Post("http://www.pdfshop.example/pdf/home/", Version.GetParamName("Data"), Encrypt.appProgName, Version.GetParamName("Version"), Program.httpVersionCurrent, "意见反馈", txtMessage.Text + "\r\n" + txtContact.Text);
            MessageBox.Show(GetINI.Language_Load(iniLanguage, this.Name, "MSG_03"), MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // OK lets the caller tell a sent message apart from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmEmail_KeyDown(object sender, KeyEventArgs e)
        {
            // Works inside the text boxes too, because the designer sets KeyPreview to true.
            if (e.KeyCode == Keys.Escape) { DialogResult = DialogResult.Cancel; this.Close(); }
        }

        #region lblClose
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button closes the dialog.
            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // Hover image; close_01 is normal and close_03 is pressed, and each change loads the
            // file from disk.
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
            if (e.Button == MouseButtons.Left) { SendMessage(); }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Lighter blue on hover; leaving restores #2477fe, the designer's 36,119,254.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2477fe");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            // Same result as the close button and Escape.
            if (e.Button == MouseButtons.Left) { DialogResult = DialogResult.Cancel; this.Close(); }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer's 253,161,39 after the lighter hover color.
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }
    }
}
