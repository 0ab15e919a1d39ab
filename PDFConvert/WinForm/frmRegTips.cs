/*
 * Modal notice for an unregistered user that reports the choice only through DialogResult: the
 * confirm label, Enter or Space give OK, while the close picture, the other label or Escape give
 * Cancel, and each closes the form at once. The constructor builds the language and image folders
 * and hands the form and its controls to xmlHandle, and the Load handler fills the texts from the
 * language file keyed by this form's Name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDFConvert.bllBase;

namespace PDFConvert.WinForm
{
    /// <summary>
    /// 转换完成后的未注册提示: 确定(注册) 返回 OK, 由调用者打开注册窗口
    /// </summary>
    public partial class frmRegTips : PDFConvert.bllSkinForm.SkinChild
    {
        /// <summary>
        /// Read once from Program; it picks both the folder given to xmlHandle and the lookups made
        /// in the Load handler.
        /// </summary>
        string iniLanguage = Program.iniLanguage;
        string spath01 = string.Empty;
        string spathicon = string.Empty;
        public frmRegTips()
        {
            InitializeComponent();

            // Both paths end in a slash, so file names are appended directly, e.g. spathicon +
            // "AutoUpdate.png".
            spath01 = Application.StartupPath + "/" + iniLanguage + "/";
            spathicon = Application.StartupPath + "/images/";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);

            xh.comPropertyForm(Name, this);
            xh.comPropertyLabel(Name, lblConfirm);
            xh.comPropertyLabel(Name, lblOver);

            // Left = Width - 20 is taken after InitializeComponent, so the close picture sits at
            // the right edge of the form's final width.
            pbClose.Top = 2;
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");

            pbShow1.BackgroundImage = Image.FromFile(spathicon + "AutoUpdate.png");
            xh.comPropertyPictureBox(Name, pbShow1);

            // The title comes from Program.mainTitle, not from the language file.
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(Name, uctlTitle);
            xh.comPropertyLabel(Name, uctlContent);
        }

        private void frmRegTips_Load(object sender, EventArgs e)
        {
            // Each text is looked up by language, this form's Name and a key made of the control
            // name plus ".Text".
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
        }

        private void frmRegTips_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 27 is Escape, 13 Enter and 32 Space; the checks exclude each other, so one
            // key press sets one result at most.
            if (e.KeyValue == 27) { DialogResult = DialogResult.Cancel; this.Close(); }
            if (e.KeyValue == 13 || e.KeyValue == 32) { DialogResult = DialogResult.OK; this.Close(); }
        }

        #region lblClose
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button closes; other buttons leave the form open.
            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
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
            if (e.Button == MouseButtons.Left) { DialogResult = DialogResult.OK; this.Close(); }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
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
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }
    }
}
