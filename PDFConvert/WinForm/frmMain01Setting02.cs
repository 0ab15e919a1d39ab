/*
 * Shows a modal dialog where the user enters which pages of one file to use, and returns the
 * checked range to the caller through Tag. The caller sets pageCount and AccessibleName before
 * showing it. Load puts pageCount into the prompt text and shows the file name from
 * AccessibleName. SaveSetting normalizes the input with Fpagenum and checks it against pageCount.
 * If the check fails it keeps the dialog open with a warning; otherwise it stores the range and
 * closes with OK. frmMain01Setting03 reuses this form with only its Name changed, so every lookup
 * keyed by this.Name after construction reads that form's language section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;

namespace PDFConvert.WinForm
{
    /// <summary>
    /// 首尾合并设置: 本文件参与合并的页码范围, 确定后写入 Tag
    /// </summary>
    public partial class frmMain01Setting02 : PDFConvert.bllSkinForm.SkinChild
    {
        /// <summary>
        /// 文件总页数 (调用者设置)
        /// </summary>
        public int pageCount = 0;
        string iniLanguage = Program.iniLanguage;
        string spath01 = string.Empty;
        string spathicon = string.Empty;
        public frmMain01Setting02()
        {
            InitializeComponent();

            spath01 = Application.StartupPath + "/" + iniLanguage + "/";
            spathicon = Application.StartupPath + "/images/";
            // These styling calls run inside this constructor, before a subclass constructor can
            // change Name, so they use the name set by InitializeComponent even for
            // frmMain01Setting03; Load and SaveSetting see the subclass name.
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);

            xh.comPropertyForm(Name, this);
            xh.comPropertyLabel(Name, lblConfirm);
            xh.comPropertyLabel(Name, lblOver);
            xh.comPropertyLabel(Name, uctlContent1);
            xh.comPropertyLabel(Name, uctlContent2);
            xh.comPropertyLabel(Name, uctlContent3);
            xh.comPropertyLabel(Name, lblFileName);
            xh.comPropertyTextBox(Name, txtPage);

            pbClose.Top = 2;
            // Replaces the designer's x of 346 with 20 pixels from the right edge; a form 380 wide
            // puts it at 360.
            pbClose.Left = Width - 20;
            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");

            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(Name, uctlTitle);
        }

        private void frmMain01Setting02_Load(object sender, EventArgs e)
        {
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlContent1.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent1.Text");
            // pageCount is read here and not in the constructor, so it may be set after
            // construction but must be set before the form is shown; with the default 0 the prompt
            // shows 0, and for a 12-page file its $S gets 12.
            uctlContent2.Text = GetINI.strReplace(GetINI.Language_Load(iniLanguage, this.Name, "uctlContent2.Text"), "$S", pageCount.ToString());
            uctlContent3.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent3.Text");
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");
            //文件名字
            lblFileName.Text = pubMethod.GetFirstString(this.AccessibleName ?? "", 40);
            toolTip1.SetToolTip(lblFileName, this.AccessibleName);
        }

        /// <summary>
        /// 页码范围: 空为全部页, 否则校验后以 "1-3,5" 形式写入 Tag
        /// </summary>
        private void SaveSetting()
        {
            //页码为空: 全部页
            string pageValue = Fpagenum.strMergeNum(txtPage.Text, true);
            // Only non-empty input is checked. The || short-circuits, so verifyValidate, which
            // also gets the language, form name and file name, runs only after VerifyNumber
            // accepts the text; either failing shows the warning.
            if (pageValue.Length > 0 && (!Fpagenum.VerifyNumber(pageValue, true) || !Fpagenum.verifyValidate(iniLanguage, this.Name, this.AccessibleName, pageValue, pageCount)))
            {
                string MSG_Alert = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                // The warning text also gets pageCount in place of $S, so the user sees the file's
                // page count.
                string MSG_Info = GetINI.strReplace(GetINI.Language_Load(iniLanguage, this.Name, "MSG_02"), "$S", pageCount.ToString());
                MessageBox.Show(MSG_Info, MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returns without setting Tag or DialogResult, so the dialog stays open with focus
                // back in the box for another try.
                txtPage.Focus();
                return;
            }
            // Tag receives the value returned by strMergeNum rather than txtPage.Text, so the
            // caller gets the normalized form.
            this.Tag = pageValue;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same validation as the confirm label, so an invalid range shows the
            // warning and keeps the dialog open.
            if (e.KeyCode == Keys.Enter)
            {
                SaveSetting();
            }
        }

        private void frmMain01Setting02_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees Escape even while txtPage has
            // focus; Tag stays unset.
            if (e.KeyCode == Keys.Escape) { DialogResult = DialogResult.Cancel; this.Close(); }
        }

        #region lblClose
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click closes; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows image 02; leave restores 01 and a press shows 03.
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
            // Same validate-and-save path as Enter in txtPage.
            if (e.Button == MouseButtons.Left) { SaveSetting(); }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Hover colour; #2477fe on leave equals the designer's base colour 36,119,254.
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
            // Hover colour; #fda127 on leave equals the designer's base colour 253,161,39.
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }
    }
}
