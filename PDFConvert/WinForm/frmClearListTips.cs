/*
 * A confirmation dialog that closes with DialogResult.OK when the confirm label is clicked or key
 * value 13 or 32 is pressed, and with Cancel from the other label, the close picture box or key
 * value 27. The constructor builds the language folder and image folder paths under the startup
 * path, passes the form and its controls to xmlHandle, then places the close icon. Load later
 * fills in the captions through GetINI.Language_Load, keyed by the form name. The label and icon
 * handlers only swap colors or images to show hover and pressed states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDFConvert.bllBase;

namespace PDFConvert.WinForm
{
    public partial class frmClearListTips : PDFConvert.bllSkinForm.SkinChild
    {
        /// <summary>
        /// The language Program.Main chose, read as a field initializer before the constructor body
        /// runs.
        /// </summary>
        string iniLanguage = Program.iniLanguage;
        string spath01 = string.Empty;
        string spathicon = string.Empty; 
        public frmClearListTips()
        {
            InitializeComponent();

            // For a language value of "en" this gives the startup folder followed by "\en\", which
            // is the folder xmlHandle is built on.
            spath01 = Application.StartupPath + @"\" + iniLanguage + @"\";
            spathicon = Application.StartupPath + @"/images/";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);

            xh.comPropertyForm(Name, this);
            xh.comPropertyPictureBox(Name, pbShow1);

            xh.comPropertyLabel(Name, lblConfirm);
            xh.comPropertyLabel(Name, lblOver);

            pbClose.Top = 2;
            // Places the icon 2 pixels from the top and 20 pixels in from the form's current right
            // edge, using the width at this point in the constructor.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_01.png");

            pbShow1.BackgroundImage = Image.FromFile(Application.StartupPath + @"/images/AutoUpdate.png"); 
            // Applied again after the background image is assigned, so whatever xmlHandle sets for
            // this picture box comes last.
            xh.comPropertyPictureBox(Name, pbShow1);

            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(Name, uctlTitle);
            xh.comPropertyLabel(Name, uctlContent);
        }

        private void frmClearListTips_Load(object sender, EventArgs e)
        {
            this.Refresh();
            SetLanguage();
        }

        private void frmClearListTips_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 cancels and shows lblOver's pressed color; key value 13 or 32 accepts
            // and shows the confirm label's pressed color.
            if (e.KeyCode == Keys.Escape)
            {
                lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#eb8f13");
                DialogResult = DialogResult.Cancel; this.Close();
            }
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space) { lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb"); DialogResult = DialogResult.OK; this.Close(); }
        }

        /// <summary>
        /// Each lookup uses the form's Name plus a "control.Text" key, so renaming a control in the
        /// designer also changes which entry is read.
        /// </summary>
        private void SetLanguage()
        {
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");

            pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_01.png");
        }

        #region lblClose
        /// <summary>
        /// The three images in the childClose folder are close_01 for normal, close_02 while
        /// hovered, and close_03 while pressed or clicked.
        /// </summary>
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button closes the dialog; the pressed image is set first, then
                // Cancel is returned.
                pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_03.png");

                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_03.png");
        }
        #endregion

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e60cb"); DialogResult = DialogResult.OK; this.Close(); }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Hover uses a lighter blue. MouseLeave restores #2477fe, which equals the designer
            // color (36, 119, 254), so the resting look stays the same after a hover.
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = System.Drawing.ColorTranslator.FromHtml("#2477fe");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#eb8f13"); this.DialogResult = DialogResult.Cancel; this.Close();
            }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            // #fda127 equals the designer's (253, 161, 39), so after a hover the label returns to
            // the color it was first shown with.
            lblOver.BackColor = System.Drawing.ColorTranslator.FromHtml("#fda127");
        }
    }
}
