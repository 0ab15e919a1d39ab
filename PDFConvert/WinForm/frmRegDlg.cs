/*
 * Shows this machine's code and takes a registration code, with the form's language taken from
 * Program.iniLanguage or, failing that, the installed UI culture. The constructor fills in the
 * captions and settings through xmlHandle and GetINI and loads button images from the images
 * folder under the startup path. Pressing Enter in the code box, or left-clicking the register
 * button, runs registerCodeEnter. If the code matches, it is stored, logged, the shared title is
 * refreshed from Set.ini and the owning main form is refreshed; if not, the purchase page opens.
 * The other handlers swap hover and pressed images or colours, copy the machine code, or close
 * with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using PDFConvert.bllBase;
using PDFConvert.WinForm.Ucontrol;
using Version = PDFConvert.bllBase.Version;
namespace PDFConvert.WinForm
{
    public partial class frmRegDlg : bllSkinForm.SkinChild
    {

        #region INI方法

        //INI绑定方法
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string segName, string keyName, string sDefault, StringBuilder buffer, int nSize, string fileName);

        #endregion

        #region 窗口变量
        /// <summary>
        /// Culture name such as "zh-CN". It names the language folder, is passed to every GetINI
        /// lookup, and is lowercased by setupMainTitleGet to pick a Set.ini key.
        /// </summary>
        string iniLanguage = string.Empty;
        /// <summary>
        /// Language folder with a trailing backslash, passed to xmlHandle; with startup path C:\App
        /// and language en it becomes C:\App\en\.
        /// </summary>
        string spath01 = string.Empty;
        /// <summary>
        /// Image root; the relative image paths below are appended to it directly, so it must end
        /// with a separator.
        /// </summary>
        string pagthicon = string.Empty;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because every control used below is created there.
        /// </summary>
        public frmRegDlg()
        {
            InitializeComponent();

            //语言
            iniLanguage = Program.iniLanguage;
            // An empty or null program-wide language falls back to the OS install culture, so the
            // folder and lookups always get a name.
            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;
            }

            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            pagthicon = Application.StartupPath + "/images/";

            // Each comProperty call below looks up settings by the form name together with the
            // control passed in.
            xmlHandle xml = new xmlHandle(iniLanguage, spath01);

            {
                xml.comPropertyForm(this.Name, this);

                {
                    xml.comPropertyPanel(this.Name, pnlMachineCode);
                    xml.comPropertyPanel(this.Name, pnlRegCode);

                    xml.comPropertyLabel(this.Name, lblMachineCode);
                    xml.comPropertyLabel(this.Name, lblRegCode);

                    xml.comPropertyTextBox(this.Name, txtMachineCode);

                    //Reg
                    xml.comPropertyTextBox(this.Name, txtRegCode);
                    //Eys
                    pbShow1.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/show1.png");
                    // Each picture box gets its image before its XML properties are applied.
                    xml.comPropertyPictureBox(this.Name, pbShow1);
                    pbShow2.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/show2.png");
                    xml.comPropertyPictureBox(this.Name, pbShow2);


                    pbShow3.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/show3.png");
                    xml.comPropertyPictureBox(this.Name, pbShow3);

                    //label content
                    uctlContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");


                    //复制按钮
                    picCopy.Image = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/btn-copy-01.png");
                    xml.comPropertyPictureBox(this.Name, picCopy);

                    //使用
                    xml.comPropertyLabel(this.Name, lblTrial);
                    xml.comPropertyLabel(this.Name, lblRegCodeGet);
                    xml.comPropertyLabel(this.Name, lblBuy);

                    // These texts are assigned after comPropertyLabel, so the GetINI values are
                    // the last ones written to Text.
                    lblTrial.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblTrial.Text");
                    lblRegCodeGet.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblRegCodeGet.Text");
                    lblBuy.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblBuy.Text");

                    lblMachineCode.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblMachineCode.Text");
                    lblRegCode.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblRegCode.Text");

                    // shiyong-1 is the idle trial image that MouseEnter and MouseLeave restore;
                    // shiyong-2 is shown only while the button is pressed.
                    lblTrial.Image = System.Drawing.Image.FromFile(pagthicon + "shiyong-1.png");
                    lblRegCodeGet.Image = System.Drawing.Image.FromFile(pagthicon + "zhuce.png");
                    lblBuy.Image = System.Drawing.Image.FromFile(pagthicon + @"goumai.png");

                }


                this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
                //窗口小控件标题
                uctlTitle.Text = Program.mainTitle;

                // The title text comes from Program.mainTitle, which setupMainTitleGet rewrites
                // after a successful registration.
                xml.comPropertyLabel(this.Name, uctlTitle);
                xml.comPropertyLabel(this.Name, uctlContent);
                //关闭
                pbClose.Top = 2;
                // Moves the close button away from its designer position to 2 px from the top and
                // 20 px in from the form's right edge.
                pbClose.Left = this.Width - 20;
                pbClose.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + "childClose/close_01.png");
            }
        }

        private void frmRegDlg_Load(object sender, EventArgs e)
        {

            //眼睛重叠
            Top -= 4;
            Left -= 4;
            //文本显示
            txtMachineCode.Text = Program.httpMachineCode;
            txtMachineCode.ReadOnly = true;
            // The white background is set again after ReadOnly so the box keeps the look of the
            // editable one.
            txtMachineCode.BackColor = Color.White;
            // PasswordChar '\0' turns off the '*' mask set in the designer, so the typed code is
            // visible.
            txtRegCode.PasswordChar = Convert.ToChar(0);
        }
        /// <summary>
        /// 注册码验证
        /// </summary>
        private void registerCodeEnter()
        {
            //恢复 颜色
            lblTrial.BackColor = System.Drawing.ColorTranslator.FromHtml("#D9F7FD"); ;
            // Plain string equality: the typed text must match the code that get_reg_code derives
            // from the machine code exactly, including case and any spaces.
            bool regFlag = new reg().get_reg_code(Program.httpMachineCode) == txtRegCode.Text;
            if (regFlag == true)
            {
                ini_config ini = new ini_config("config.ini");

                //添加 注册码 写入
                bool regFlag01 = new reg().write_reg_code(txtRegCode.Text);
                // The result of writing the code decides between the success text MSG_02 and the
                // failure text MSG_03; MSG_01 is the caption in every case.
                if (regFlag01 == true)
                {
                    string MSG_Alert = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string MSG_Info = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");

                    MessageBox.Show(MSG_Info, MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //添加日志
                    Version.Post("http://www.pdfshop.example/pdf/home/", Version.GetParamName("Data"), Encrypt.appProgName, Version.GetParamName("Version"), new reg().get_reg_code(Program.httpMachineCode), "注册窗口", "激活成功" + txtRegCode.Text);

                    //获取标题
                    setupMainTitleGet();

                    // Precondition: the dialog must be shown with a frmMainInfo as Owner, or this
                    // cast fails and the main form is not refreshed.
                    frmMainInfo formMain = (frmMainInfo)this.Owner;
                    formMain.Refresh_Method();
                }
                else
                {
                    string MSG_Alert = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                    string MSG_Info = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");

                    MessageBox.Show(MSG_Info, MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    //添加日志
                    Version.Post("http://www.pdfshop.example/pdf/home/", Version.GetParamName("Data"), Encrypt.appProgName, Version.GetParamName("Version"), new reg().get_reg_code(Program.httpMachineCode), "注册窗口", "激活失败" + txtRegCode.Text);
                }

                // A matching code always closes the dialog with OK, even when write_reg_code
                // reported failure.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                // On a mismatch the dialog stays open, so the user can correct the code and try
                // again after the purchase page opens.
                string MSG_Alert = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                string MSG_Info = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");

                MessageBox.Show(MSG_Info, MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    // Relies on the shell opening the URL in the default browser; the path is
                    // built from the current version, setup name and machine code.
                    Process.Start(@"http://www.pdfshop.example/pdf/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    // If the shell launch throws, the same URL is passed as an argument to
                    // iexplore.exe instead.
                    Process.Start("iexplore.exe", @"http://www.pdfshop.example/pdf/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
            }

        }

        #region Config File 自动读取标题
        /// <summary>
        /// 自动读取标题
        /// </summary>
        private void setupMainTitleGet()
        {
            // Reads section Install of Set.ini in the startup folder.
            IniFile oIni = new IniFile(Application.StartupPath + "\\Set.ini");
            string MainTitle = string.Empty;
            // Only zh-cn, en, ja and zh-tw have keys; each key is read once to test for a value
            // and again to take it.
            switch (iniLanguage.ToLower())
            {
                case "zh-cn":
                    {
                        if (oIni.IniReadValue("Install", "MainTitle_ChineseSimplified", "", "utf-8", 1024) != "")
                        {
                            MainTitle = oIni.IniReadValue("Install", "MainTitle_ChineseSimplified", "", "utf-8", 1024);
                        }
                    }
                    break;
                case "en":
                    {
                        if (oIni.IniReadValue("Install", "MainTitle_English", "", "utf-8", 1024) != "")
                        {
                            MainTitle = oIni.IniReadValue("Install", "MainTitle_English", "", "utf-8", 1024);
                        }
                    }
                    break;
                case "ja":
                    {
                        if (oIni.IniReadValue("Install", "MainTitle_Japanese", "", "utf-8", 1024) != "")
                        {
                            MainTitle = oIni.IniReadValue("Install", "MainTitle_Japanese", "", "utf-8", 1024);
                        }
                    }
                    break;
                case "zh-tw":
                    {
                        if (oIni.IniReadValue("Install", "MainTitle_ChineseTraditional", "", "utf-8", 1024) != "")
                        {
                            MainTitle = oIni.IniReadValue("Install", "MainTitle_ChineseTraditional", "", "utf-8", 1024);
                        }
                    }
                    break;
            }
            // Any other language falls through to the placeholder; for example, "en-US" lowercases
            // to "en-us", which matches no case.
            if (MainTitle == null || MainTitle == "")
            {
                Program.mainTitle = "没有发现Set.ini里面的MainTitle对应语言名称";
            }
            else
            {
                // appReg rewrites the title before it is stored in the shared Program.mainTitle.
                MainTitle = Version.appReg(MainTitle);//产品版本自动识别
                Program.mainTitle = MainTitle;
            } 
        }
        #endregion

        /// <summary>
        /// The close button uses three images: 01 idle, 02 hover, 03 pressed.
        /// </summary>
        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + "childClose/close_02.png");
        }

        private void pbClose_MouseLeave(object sender, EventArgs e)
        {
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + "childClose/close_01.png");
        }

        private void pbClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(pagthicon + "childClose/close_03.png");
        }

        /// <summary>
        /// Only a left click closes; the result is Cancel.
        /// </summary>
        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void txtRegCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter.
            if (e.KeyValue == 13)//判断回车键
            {
                registerCodeEnter();
            }
        }

        /// <summary>
        /// Trial closes with Cancel, the same result as the close button, so the caller cannot tell
        /// the two apart.
        /// </summary>
        private void lblTrial_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Pressed state: dark teal background, alternate image and white text.
        /// </summary>
        private void lblTrial_MouseDown(object sender, MouseEventArgs e)
        {
            lblTrial.BackColor = System.Drawing.ColorTranslator.FromHtml("#009fbc");
            lblTrial.Image = System.Drawing.Image.FromFile(pagthicon + "shiyong-2.png");
            lblTrial.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }

        /// <summary>
        /// Hover state: pale tint with the idle image and teal text.
        /// </summary>
        private void lblTrial_MouseEnter(object sender, EventArgs e)
        {
            lblTrial.BackColor = System.Drawing.ColorTranslator.FromHtml("#D9F7FD");
            lblTrial.Image = System.Drawing.Image.FromFile(pagthicon + "shiyong-1.png");
            lblTrial.ForeColor = System.Drawing.Color.FromArgb(0, 159, 188);
        }

        /// <summary>
        /// Idle state: white background, matching the designer colours.
        /// </summary>
        private void lblTrial_MouseLeave(object sender, EventArgs e)
        {
            lblTrial.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            lblTrial.Image = System.Drawing.Image.FromFile(pagthicon + "shiyong-1.png");
            lblTrial.ForeColor = System.Drawing.Color.FromArgb(0, 159, 188);
        }

        /// <summary>
        /// Left-clicking the register button runs the same check as pressing Enter in the code box.
        /// </summary>
        private void lblRegCodeGet_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                registerCodeEnter();
            }
        }

        /// <summary>
        /// The register button uses three shades: darker when pressed, lighter on hover, and its
        /// designer blue when idle.
        /// </summary>
        private void lblRegCodeGet_MouseDown(object sender, MouseEventArgs e)
        {
            lblRegCodeGet.BackColor = System.Drawing.ColorTranslator.FromHtml("#1e5fcb");
        }

        private void lblRegCodeGet_MouseEnter(object sender, EventArgs e)
        {
            lblRegCodeGet.BackColor = System.Drawing.ColorTranslator.FromHtml("#448afe");
        }

        private void lblRegCodeGet_MouseLeave(object sender, EventArgs e)
        {
            lblRegCodeGet.BackColor = System.Drawing.ColorTranslator.FromHtml("#2477fe");
        }

        /// <summary>
        /// Opens the same purchase page as the mismatch path, with the same iexplore.exe fallback.
        /// </summary>
        private void lblBuy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                lblBuy.BackColor = System.Drawing.ColorTranslator.FromHtml("#eb8f13");
                try
                {
                    Process.Start(@"http://www.pdfshop.example/pdf/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    Process.Start("iexplore.exe", @"http://www.pdfshop.example/pdf/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
            }
        }

        /// <summary>
        /// The buy button uses three shades of orange: lighter on hover, darker when pressed, and
        /// its designer colour on leave.
        /// </summary>
        private void lblBuy_MouseEnter(object sender, EventArgs e)
        {
            lblBuy.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffb34e");
        }
        private void lblBuy_MouseDown(object sender, MouseEventArgs e)
        {
            lblBuy.BackColor = System.Drawing.ColorTranslator.FromHtml("#ec8e14");
        }

        private void lblBuy_MouseLeave(object sender, EventArgs e)
        {
            lblBuy.BackColor = System.Drawing.ColorTranslator.FromHtml("#fda127");
        }

        /// <summary>
        /// Copies the text box content rather than Program.httpMachineCode; Clipboard.SetText
        /// throws if that text is empty.
        /// </summary>
        private void picCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtMachineCode.Text);
            string MSG_Alert = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
            string MSG_Info = GetINI.Language_Load(iniLanguage, this.Name, "MSG_05");

            MessageBox.Show(MSG_Info, MSG_Alert, MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// The copy button uses three images: 01 idle, 02 hover, 03 pressed.
        /// </summary>
        private void picCopy_MouseLeave(object sender, EventArgs e)
        {
            picCopy.Image = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/btn-copy-01.png");
        }

        private void picCopy_MouseEnter(object sender, EventArgs e)
        {
            picCopy.Image = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/btn-copy-02.png");
        }

        /// <summary>
        /// Runs on every activation, so focus returns to the code box and Enter submits it.
        /// </summary>
        private void frmRegDlg_Activated(object sender, EventArgs e)
        {
            this.txtRegCode.Focus();
        }

        private void picCopy_MouseDown(object sender, MouseEventArgs e)
        {
            picCopy.Image = System.Drawing.Image.FromFile(pagthicon + @"frmRegDlg/btn-copy-03.png");
        }
    }
}
