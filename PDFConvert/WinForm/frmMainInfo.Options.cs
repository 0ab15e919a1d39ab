/*
 * Handles the option controls, menus and button visuals of the main conversion form, and keeps its
 * settings in fields (dirSelect, outFolderSelect, mergeMode, wordMode, wordFormat) that are saved
 * to config.ini when the form closes. While a conversion is still running, each option click puts
 * the radio buttons back to the stored field value, so options can only change between runs. The
 * file also finds the OS version and pointer width, and uses them to download and install a Word
 * conversion SDK with a matching registry file. It launches related tools found under the registry
 * App Paths key, or offers to download them. It also takes file paths from a shell context menu,
 * either from config.ini at startup or from WM_COPYDATA messages, and adds them to the file list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using PDFConvert.bllConvert;
using PDFConvert.WinForm.Ucontrol;
using PDFConvert.bllBase;
using System.Management;

namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : bllSkinForm.SkinWin7
    {
        #region ==================================  UI Event  ==================================

        /// <summary>
        /// 重启
        /// </summary>
        /// <param name="language"></param>
        private void rerunThisApp(string language)
        {
            // The language is written before the new process starts, so the new instance reads the
            // chosen language when it loads.
            ini_config iniupdate = new ini_config("config.ini");
            iniupdate.write_ini("language", language, "App");
            // The new instance starts from this assembly's own path; then the current one closes,
            // exits and kills itself, so only the new process stays running.
            Process.Start(System.Reflection.Assembly.GetExecutingAssembly().Location);
            this.Close();
            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }

        //页码编辑
        private void uctblPage_MouseDown(object sender, MouseEventArgs e)
        {
            // Turns the page box and the panel behind it white while the page range is being
            // edited.
            uctblPage.BackColor = Color.White;
            pltext.BackColor = Color.White;
        }
        //其他功能菜单点击事件
        private void tsmitemMenu_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are told apart by their control Name. Each language item restarts the app with
            // a culture code ("en", "zh-CN", "zh-TW", "ja"); the other items open modal dialogs or
            // pass a key to visitHttpAddress.
            string strName = e.ClickedItem.Name;
            switch (strName)
            {
                case "tsmitemLanEN":
                    this.rerunThisApp("en");
                    break;
                case "tsmitemLanCN":
                    this.rerunThisApp("zh-CN");
                    break;
                case "tsmitemLanTW":
                    this.rerunThisApp("zh-TW");
                    break;
                case "tsmitemLanJA":
                    this.rerunThisApp("ja");
                    break;
                case "tsmitemUpdate":
                    {
                        frmCheckUpdate fcp = new frmCheckUpdate();
                        fcp.StartPosition = FormStartPosition.CenterParent;
                        fcp.ShowDialog();
                        break;
                    }
                case "tsmitemAbout":
                    visitHttpAddress("guanyu");
                    break;
                case "tsmitemTutorial":
                    visitHttpAddress("jiaocheng");
                    break;
                case "tsmitemFeedback":
                    {
                        frmEmail fcp = new frmEmail();
                        fcp.StartPosition = FormStartPosition.CenterParent;
                        // The feedback form gets an empty Tag before it is shown modally.
                        fcp.Tag = "";
                        fcp.ShowDialog();
                        break;
                    }
            }
        }
        //转换成WORD页码输入离开事件
        private void uctblPage_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Any exception from resetPageSet is ignored, so leaving the page box never raises
                // an error.
                resetPageSet();
            }
            catch
            {
            }
        }
        //保存原目录
        private void rbtnDirectoryO_MouseClick(object sender, MouseEventArgs e)
        {
            // dirSelect is 0 for the source folder and 1 for a chosen folder; outFolderSelect
            // holds the radio name of the last choice that was accepted.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (picConvertstep.Visible == false)
                {
                    // When the step image is hidden and a custom folder is already selected, the
                    // click is undone and the "specified directory" option stays checked.
                    if (dirSelect == 1)
                    {
                        rbtnDirectoryO.Checked = false;
                        dirSelect = 1;
                        rbtnDirectoryN.Checked = true;
                        return;
                    }
                }
                else
                {
                    dirSelect = 0;
                    // While items are still converting, the radios are set back to match
                    // outFolderSelect, so the click has no lasting effect.
                    if (lviewFile.IsAllFinished == false)//转换中
                    {
                        if (outFolderSelect == "rbtnDirectoryO")
                        {
                            rbtnDirectoryO.Checked = true;
                            dirSelect = 0;
                            rbtnDirectoryN.Checked = false;
                        }
                        else
                        {
                            rbtnDirectoryO.Checked = false;
                            dirSelect = 1;
                            rbtnDirectoryN.Checked = true;
                        }
                    }
                    else
                    {
                        // Once the run is finished the source-folder choice is accepted and the
                        // folder box is greyed out to show its path is not used.
                        outFolderSelect = "rbtnDirectoryO";
                        tbFolder.BackColor = Color.FromArgb(238, 238, 238);
                        tbFolder.ForeColor = Color.FromArgb(100, 100, 100);
                    }
                }
            }
        }

        //指定目录
        private void rbtnDirectoryN_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The same rule as the source-folder radio applies: during a conversion the radios
                // go back to the stored choice.
                if (lviewFile.IsAllFinished == false)//转换中
                {
                    if (outFolderSelect == "rbtnDirectoryO")
                    {
                        rbtnDirectoryO.Checked = true;
                        dirSelect = 0;
                        rbtnDirectoryN.Checked = false;
                    }
                    else
                    {
                        rbtnDirectoryO.Checked = false;
                        dirSelect = 1;
                        rbtnDirectoryN.Checked = true;
                    }
                }
                else
                {
                    // The custom-folder mode is chosen before the dialog opens, so it stays in
                    // force even if the browser is cancelled; outFolder then keeps its earlier
                    // value.
                    dirSelect = 1;
                    outFolderSelect = "rbtnDirectoryN";
                    rbtnDirectoryO.Checked = false;
                    dirSelect = 1;
                    rbtnDirectoryN.Checked = true;
                    if (DialogResult.OK == fgdlgBrowser.ShowDialog())
                    {
                        outFolder = fgdlgBrowser.SelectedPath;
                        // Only a shortened form of the path is shown, and the tooltip repeats that
                        // shortened text.
                        tbFolder.Text = pubMethod.GetShortName(outFolder);
                        toolTip1.SetToolTip(tbFolder, tbFolder.Text);
                    }
                    // White background and darker text mark the folder box as active, unlike the
                    // grey used for the source-folder choice.
                    tbFolder.BackColor = Color.FromArgb(255, 255, 255);
                    tbFolder.ForeColor = Color.FromArgb(70, 70, 70);
                }
            }
        }

        private void rbtnDirectoryO_Validating(object sender, CancelEventArgs e)
        {
            if (picConvertstep.Visible == false)
            {
            }
        }

        private void rbtnDirectoryN_Validating(object sender, CancelEventArgs e)
        {
            if (picConvertstep.Visible == false)
            {
            }
        }


        //合并PDF
        private void rbtnMergeY_Click(object sender, EventArgs e)
        {
            // Options lock only when the list has items and they are not all finished; with an
            // empty list the click is accepted. mergeMode "1" means merge and "2" means no merge.
            if (lviewFile.IsAllFinished == false && lviewFile.Items.Count > 0)
            {
                if (mergeMode == "1")
                {
                    rbtnMergeY.Checked = true;
                    rbtnMergeN.Checked = false;
                }
                else
                {
                    rbtnMergeY.Checked = false;
                    rbtnMergeN.Checked = true;
                }
            }
            else
            {
                rbtnMergeY.Checked = true;
                rbtnMergeN.Checked = false;
                mergeMode = "1";
            }
        }

        /// <summary>
        /// Same lock rule as rbtnMergeY_Click, but it sets mergeMode to "2" (no merge) when
        /// accepted.
        /// </summary>
        private void rbtnMergeN_Click(object sender, EventArgs e)
        {
            if (lviewFile.IsAllFinished == false && lviewFile.Items.Count > 0)
            {
                if (mergeMode == "1")
                {
                    rbtnMergeY.Checked = true;
                    rbtnMergeN.Checked = false;
                }
                else
                {
                    rbtnMergeY.Checked = false;
                    rbtnMergeN.Checked = true;
                }
            }
            else
            {
                rbtnMergeY.Checked = false;
                rbtnMergeN.Checked = true;
                mergeMode = "2";
            }
        }

        //编辑
        private void rbtnEdit_Click(object sender, EventArgs e)
        {
            // wordMode "1" is the editable output and "2" is view-only; during a run the radios go
            // back to the stored mode.
            if (lviewFile.IsAllFinished == false && lviewFile.Items.Count > 0)
            {
                if (wordMode == "2")
                {
                    rbtnEdit.Checked = false;
                    rbtnView.Checked = true;
                }
                else
                {
                    rbtnEdit.Checked = true;
                    rbtnView.Checked = false;
                }
            }
            else
            {
                rbtnEdit.Checked = true;
                rbtnView.Checked = false;
                wordMode = "1";
            }
            // DownloadBCL runs on every click, including clicks that were reverted; it does
            // nothing more when the SDK file is already installed.
            DownloadBCL();
        }

        //仅浏览
        private void rbtnView_Click(object sender, EventArgs e)
        {
            // Same lock rule as rbtnEdit_Click; when accepted it sets wordMode to "2" and does not
            // call DownloadBCL.
            if (lviewFile.IsAllFinished == false && lviewFile.Items.Count > 0)
            {
                if (wordMode == "2")
                {
                    rbtnEdit.Checked = false;
                    rbtnView.Checked = true;
                }
                else
                {
                    rbtnEdit.Checked = true;
                    rbtnView.Checked = false;
                }
            }
            else
            {
                rbtnEdit.Checked = false;
                rbtnView.Checked = true;
                wordMode = "2";
            }
        }

        //doc
        private void rbtnDoc_Click(object sender, EventArgs e)
        {
            // wordFormat "1" is .doc and "2" is .docx; during a run the radios go back to the
            // stored format.
            if (lviewFile.IsAllFinished == false && lviewFile.Items.Count > 0)
            {
                if (wordFormat == "1")
                {
                    rbtnDoc.Checked = true;
                    rbtnDocx.Checked = false;
                }
                else
                {
                    rbtnDoc.Checked = false;
                    rbtnDocx.Checked = true;
                }
            }
            else
            {
                rbtnDoc.Checked = true;
                rbtnDocx.Checked = false;
                wordFormat = "1";
            }
        }

        //docx
        private void rbtnDocx_Click(object sender, EventArgs e)
        {
            // Same lock rule as rbtnDoc_Click; when accepted it sets wordFormat to "2".
            if (lviewFile.IsAllFinished == false && lviewFile.Items.Count > 0)
            {
                if (wordFormat == "1")
                {
                    rbtnDoc.Checked = true;
                    rbtnDocx.Checked = false;
                }
                else
                {
                    rbtnDoc.Checked = false;
                    rbtnDocx.Checked = true;
                }
            }
            else
            {
                rbtnDoc.Checked = false;
                rbtnDocx.Checked = true;
                wordFormat = "2";
            }
        }

        //按下回车快捷键转换
        private void comboBoxPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // An empty page entry is replaced with the localized default text under key MSG_04
                // before it is normalized.
                if (string.IsNullOrEmpty(uctblPage.Text.Trim()))
                {
                    uctblPage.Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                }
                // strMergeNum normalizes the page text. The result goes both to the box and to
                // column 3 of the selected row, so a row must be selected, the one the edit panel
                // sits over.
                string strResult = Fpagenum.strMergeNum(uctblPage.Text, true);
                uctblPage.Text = strResult;
                lviewFile.SelectedItems[0].SubItems[3].Text = strResult;
                // Hiding the panel and focusing the list ends the edit, so the list gets keyboard
                // input again.
                pltext.Visible = false;
                lviewFile.Focus();
            }
        }
        //开始转换鼠标移入
        private void picStartconvert_MouseEnter(object sender, EventArgs e)
        {
            // Image suffix 02 is the hover look, 03 the pressed look and 01 the normal look; each
            // handler loads fresh images from spathicon.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert02.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert02_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(113, 194, 29);
        }
        //鼠标按下
        private void picStartconvert_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed look: the 03 image pair with the same green text as hover.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert03.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert03_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(113, 194, 29);
        }
        //鼠标移出
        private void picStartconvert_MouseLeave(object sender, EventArgs e)
        {
            // Returns the button to the normal 01 image pair with white text.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }
        //鼠标弹起
        private void uctlStartconvert_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse goes back to the normal look, not the hover look.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }

        private void uctlStartconvert_MouseLeave(object sender, EventArgs e)
        {
            // Same reset as picStartconvert_MouseLeave, raised by the button control itself.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(255, 255, 255);
        }
        //关闭软件
        private void WinformClose()
        {
            // Settings go to the "App" section of config.ini so the next start can restore them.
            ini_config config = new ini_config("config.ini");
            config.write_ini("TargetDir", outFolder, "App");
            //Word输出格式
            string wordModeValue = wordMode == "2" ? "2" : "1";
            config.write_ini("WordMode", wordModeValue, "App");

            //Word格式
            string wordFormatS = wordFormat == "2" ? "2" : "1";
            config.write_ini("wordFormat", wordFormatS, "App");
            // OutputDirType is saved reversed from dirSelect: "1" means the source folder and "0"
            // means the chosen folder.
            if (outFolderSelect == "rbtnDirectoryO")
            {
                config.write_ini("OutputDirType", "1", "App");
            }
            else
            {
                config.write_ini("OutputDirType", "0", "App");
            }
            config.write_ini("isMerger", rbtnMergeY.Checked == true ? "1" : "0", "App");
            // isClose is set before exit; the process is then killed so it ends even if exit does
            // not finish.
            isClose = true;
            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }

        #endregion
        #region ==================================  Mthod  ==================================

        #region ------------函数------------
        private void tbFolder_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus moves to the folder picture, so the path box never keeps a text caret.
            if (tbFolder.Focused)
            {
                picFolder.Focus();
            }
        }

        public void Refresh_Method()
        {
            // When both the app language and the OS UI culture start with "en", the app counts as
            // registered without calling Is_Reg; otherwise Is_Reg decides.
            if (iniLanguage == "en" && CultureInfo.InstalledUICulture.Name.Substring(0, 2).ToLower() == "en")
            {

                Program.appIsReg = true;
            }
            else
            {
                var reg = new reg();
                if (reg.Is_Reg())
                {
                    Program.appIsReg = true;
                }
                else
                {
                    Program.appIsReg = false;
                }
            }

            // Only the top 60-pixel strip of the form is repainted, where the registration state
            // is shown.
            this.Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
        }

        private void SetListView_Width()
        {
            int lviewwidth = lviewFile.Parent.Width;
            // Rows are counted as 46 px tall. When they overflow the list height minus 25 px, 20
            // px is held back for the vertical scrollbar.
            if ((lviewFile.Items.Count * 46) > lviewFile.Height - 25)
            {
                lviewwidth -= 20;
            }
            lviewFile.BeginUpdate();
            // Each array holds eight percentages, one per column index. For example, a width of
            // 980 gives column 1 in zh-CN 980*29/100 = 284 px, using integer division.
            int[] percentOfAll = new int[] { 6, 29, 10, 14, 22, 6, 6, 6 };
            int[] percentOfAll_EN = new int[] { 6, 20, 10, 17, 22, 8, 8, 8 };
            int[] percentOfAll_JA = new int[] { 6, 22, 14, 17, 22, 6, 6, 6 };
            int[] percentOfAll_zh_TW = new int[] { 6, 29, 10, 14, 22, 6, 6, 6 };
            foreach (ColumnHeader ch in lviewFile.Columns)
            {
                switch (iniLanguage.ToLower())
                {
                    case "zh-cn":
                        ch.Width = lviewwidth * percentOfAll[ch.Index] / 100; break;
                    case "en":
                        ch.Width = lviewwidth * percentOfAll_EN[ch.Index] / 100; break;
                    case "ja":
                        ch.Width = lviewwidth * percentOfAll_JA[ch.Index] / 100; break;
                    case "zh-tw":
                        ch.Width = lviewwidth * percentOfAll_zh_TW[ch.Index] / 100; break;
                    default:
                        ch.Width = lviewwidth * percentOfAll[ch.Index] / 100; break;
                }
            }
            // When the page editor panel is open, it is moved to the new bounds of the selected
            // row's page cell (column 3), 2 px lower, and given the cell's width.
            if (pltext.Visible == true)
            {
                pltext.Location = new Point(lviewFile.SelectedItems[0].SubItems[3].Bounds.Left + lviewFile.Location.X,
                lviewFile.SelectedItems[0].SubItems[3].Bounds.Top + lviewFile.Location.Y + 2);
                pltext.Width = lviewFile.SelectedItems[0].SubItems[3].Bounds.Width;
            }
            // EndUpdate matches the BeginUpdate above, so the list repaints once after all columns
            // are resized.
            lviewFile.EndUpdate();
        }

        #endregion
        private void lblPDFEditor_MouseEnter(object sender, EventArgs e)
        {
            // Same three-state image pattern as the start button: 02 hover, 01 normal, 03 pressed
            // with white text.
            lblPDFEditor.ForeColor = Color.FromArgb(38, 143, 240);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_bj_02.jpg");
        }

        private void lblPDFEditor_MouseLeave(object sender, EventArgs e)
        {
            lblPDFEditor.ForeColor = Color.FromArgb(38, 143, 240);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_bj_01.jpg");
        }

        private void lblPDFEditor_MouseDown(object sender, MouseEventArgs e)
        {
            lblPDFEditor.ForeColor = Color.FromArgb(255, 255, 255);
            lblPDFEditor.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_bj_03.jpg");
        }

        private void lblPDFEditor_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Presence is tested by a subkey name under App Paths, but the executable path is
                // read from the key in pathPdfedite; its default value holds the exe path.
                if (IsRegeditExist(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths", "GalvitiaPDFEditor"))
                {
                    RegistryKey hklm = Registry.LocalMachine;
                    RegistryKey appKey = hklm.OpenSubKey(pathPdfedite);
                    string exePath = appKey.GetValue("").ToString();
                    RunEXE(exePath);
                }
                else
                {
                    DialogResult dr;
                    frmDownloadTip dt = new frmDownloadTip();
                    dt.StartPosition = FormStartPosition.CenterParent;
                    // The download URL ends with the current version, setup name and machine code,
                    // separated by '/'.
                    dt.urlDownload = "http://www.updates.example/pdf/update/ver2/pdfeditor/" + Program.httpVersionCurrent
                        + "/" + Program.setupName + "/" + Program.httpMachineCode;
                    dt.softName = "GalvitiaPDFEditor";
                    dt.ifRandom = false;
                    dt.ifUnzip = false;
                    // ifRun asks the download dialog to run the file it fetched; any exception in
                    // this handler is ignored.
                    dt.ifRun = true;
                    dr = dt.ShowDialog();
                }
            }
            catch
            {
            }
        }

        private void lblOCR_MouseEnter(object sender, EventArgs e)
        {
            // Hover look for the OCR link; the 01, 02 and 03 images follow the same pattern as the
            // other link.
            lblOCR.ForeColor = Color.FromArgb(184, 110, 22);
            lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_ocr_02.jpg");
        }

        private void lblOCR_MouseLeave(object sender, EventArgs e)
        {
            lblOCR.ForeColor = Color.FromArgb(184, 110, 22);
            lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_ocr_01.jpg");
        }

        private void lblOCR_MouseDown(object sender, MouseEventArgs e)
        {
            lblOCR.ForeColor = Color.FromArgb(255, 255, 255);
            lblOCR.BackgroundImg = Image.FromFile(spathicon + "frmMaininfo/soft_ocr_03.jpg");
        }

        private void lblOCR_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same launch-or-download flow as lblPDFEditor_MouseClick, using the OCR App Paths
                // subkey, pathOcr and its own download path.
                if (IsRegeditExist(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths", "JSOCR"))
                {
                    RegistryKey hklm = Registry.LocalMachine;
                    RegistryKey appKey = hklm.OpenSubKey(pathOcr);
                    string exePath = appKey.GetValue("").ToString();
                    RunEXE(exePath);
                }
                else
                {
                    DialogResult dr;
                    frmDownloadTip dt = new frmDownloadTip();
                    dt.StartPosition = FormStartPosition.CenterParent;
                    dt.urlDownload = "http://www.updates.example/pdf/update/ver2/pdfocr/" + Program.httpVersionCurrent
                        + "/" + Program.setupName + "/" + Program.httpMachineCode;
                    dt.softName = "JSOCR";
                    dt.ifRandom = false;
                    dt.ifUnzip = false;
                    dt.ifRun = true;
                    dr = dt.ShowDialog();
                }
            }
            catch
            {
            }
        }

        private bool IsRegeditExist(string regPath, string regName)
        {
            // Returns false when the parent key cannot be opened; otherwise it needs an exact
            // match between regName and a subkey name (Array.IndexOf uses Equals).
            RegistryKey root = Registry.LocalMachine.OpenSubKey(regPath);
            if (root != null)
            {
                return Array.IndexOf(root.GetSubKeyNames(), regName) >= 0;
            }
            return false;
        }

        private static int Is64Bit()
        {
            try
            {
            // WMI is queried for each processor's AddressWidth; the last one read wins, and only
            // "64" gives 64, so any other value or no rows gives 32.
            ConnectionOptions oConn = new ConnectionOptions();
            ManagementScope oMs = new ManagementScope("\\\\localhost", oConn);
            ObjectQuery oQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
            ManagementObjectCollection oReturnCollection = oSearcher.Get();

            string str64Bit = null;
            foreach (ManagementObject oReturn in oReturnCollection)
                str64Bit = oReturn["AddressWidth"].ToString();
            return str64Bit == "64" ? 64 : 32;
            }
            catch (NotImplementedException) // 没有 WMI 时（如 Mono）
            {
                // Only NotImplementedException falls back to Environment.Is64BitOperatingSystem;
                // other exceptions go to the caller.
                return Environment.Is64BitOperatingSystem ? 64 : 32;
            }
        }

        private void DownloadBCL()
        {
            // Defaults are SDK version 5 and the XP registry file. Other OS versions keep version
            // 5 but build the file name from osVersion and pointer width, e.g. "Win10" on 64-bit
            // gives "win10_64.reg".
            int version = 5;
            string regFile = "winxp.reg";
            string url = "http://www.updates.example/pdf/update/ver2/pdfconverter/pdf2word/bcltechnologies5x86.exe";
            if (osVersion == "WinXP")
            {
                version = 4;
                url = "http://www.updates.example/pdf/update/ver2/pdfconverter/pdf2word/bcltechnologies4x86.exe";
            }
            else
            {
                regFile = osVersion.ToLower() + "_" + Is64Bit() + ".reg";
            }
            // The SDK counts as installed when beconv.dll exists under the fixed Program Files
            // folder for that version; if it does, nothing else runs.
            string newPath = @"C:\Program Files\BCL Technologies\easyConverter SDK " + version + "\\Rtf\\beconv.dll";
            if (!File.Exists(newPath))
            {
                // For version 4 the DLLs are swapped: pdf2word.dll becomes pdf2word5.dll and
                // pdf2word4.dll becomes pdf2word.dll. The check on pdf2word5.dll stops the swap
                // from running twice.
                if (version == 4 && !File.Exists(Application.StartupPath + "\\pdf2word5.dll"))
                {
                    File.Move(Application.StartupPath + "\\pdf2word.dll",
                        Application.StartupPath + "\\pdf2word5.dll");
                    File.Move(Application.StartupPath + "\\pdf2word4.dll",
                        Application.StartupPath + "\\pdf2word.dll");
                }
                DialogResult dr;
                //下载框要建在界面线程上, 它经界面线程改自己
                this.Invoke((MethodInvoker)delegate
                {
                    frmDownloadTip dt = new frmDownloadTip();
                    dt.StartPosition = FormStartPosition.CenterParent;
                    dt.urlDownload = url;
                    dt.softName = "Pdf2WordSDK";
                    dt.ifRandom = false;
                    dt.ifUnzip = false;
                    dt.ifdel = false;
                    // hasFile gives the dialog the SDK file path to check for; ifdel is off, so
                    // the downloaded installer is kept for the steps below.
                    dt.hasFile = newPath;
                    dr = dt.ShowDialog();
                });
                string installerPath = Application.StartupPath + "\\update\\Pdf2WordSDK.exe";
                try
                {
                    // The installer runs only if CheckSignature returns without throwing; any
                    // failure skips the install step.
                    pubMethod.CheckSignature(installerPath);
                    ExecuteDos("\"" + installerPath + "\"");
                }
                catch
                {
                }

                //导入注册表
                try
                {
                    string reg_path = Application.StartupPath + "\\registry\\" + regFile;
                    reg_path = "\"" + reg_path + "\"";
                    // regedit /s imports the chosen .reg file from the registry folder without a
                    // prompt; the path is quoted because it may contain spaces.
                    Process.Start("regedit", string.Format(" /s {0}", reg_path));
                }
                catch
                {
                }
                // Pauses the calling thread for five seconds before the installer file is deleted;
                // a failed delete is ignored.
                Thread.Sleep(5 * 1000);
                try
                {
                    File.Delete(installerPath);
                }
                catch
                {
                }
            }
        }

        private void RegisterDll()
        {
            try
            {
                // The menu DLL name carries the pointer width, e.g. "pdfconvertmenu64.dll", and it
                // is only registered on the first run.
                string menuDllPath = Application.StartupPath + "\\pdfconvertmenu" + Is64Bit() + ".dll";
                if (Program.apprunFirst)
                {
                    Process p;
                    p = new Process();
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    // Regsvr32 /s runs inside a hidden cmd shell. The process handle is closed
                    // right after "exit" is sent, without waiting for it to finish.
                    p.StandardInput.WriteLine("Regsvr32 /s \"" + menuDllPath + "\"");
                    p.StandardInput.WriteLine("exit");
                    p.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 执行DOS命令，返回DOS命令的输出
        /// </summary>
        /// <param name="dosCommand">dos命令</param>
        /// <returns>返回DOS命令的输出</returns>
        private string ExecuteDos(string dosCommand)
        {
            // The command is typed into a hidden cmd shell and followed by "exit"; ReadToEnd then
            // waits until the shell closes its output.
            string output = "";
            try
            {
                Process p;
                p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                p.StandardInput.WriteLine(dosCommand);
                p.StandardInput.WriteLine("exit");
                output = p.StandardOutput.ReadToEnd();
                p.Close();
                // Callers only get "success" or "fail"; "fail" means an exception occurred. The
                // captured output stays local.
                return "success";
            }
            catch
            {
                return "fail";
            }
        }

        private void RunEXE(string filepath)
        {
            try
            {
                // The working directory is the executable's own folder, so it can find files next
                // to it; start failures are ignored.
                Process p = new Process();
                //设定程序名
                p.StartInfo.FileName = filepath;
                //设定程式执行目录
                p.StartInfo.WorkingDirectory = Path.GetDirectoryName(filepath);
                //启动
                p.Start();
            }
            catch
            {
            }
        }
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    {
                        // The lParam is read as a COPYDATASTRUCT and its lpData is taken as a file
                        // path to add to the list.
                        COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                        win_AddRightMenu_AddFile(cds.lpData);
                        // The right-menu entry is marked "AlreadyRun" so the startup path in
                        // addNewFile does not add the same files again; other messages go to the
                        // base handler.
                        iniName.write_ini("win_RigthMenuParams", "AlreadyRun", "App");
                        break;
                    }
                default:
                    {
                        base.DefWndProc(ref m);
                        break;
                    }
            }
        }
        private void GetOSVersion()
        {
            var osRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            // The product name is lowercased and its spaces removed before matching, e.g. "Windows
            // 10 Pro" becomes "windows10pro", which gives "Win10".
            var osInfo = ((string)osRegistryKey.GetValue("ProductName")).ToLower().Replace(" ", "");
            //Windows 10 / Windows Server 2016 Technical Preview 4
            if (osInfo.Contains("windows10"))
            {
                osVersion = "Win10";
                return;
            }
            //Windows 7 / Windows Server 2008 R2
            else if (osInfo.Contains("windows7"))
            {
                osVersion = "Win7";
                return;
            }
            //Windows 8 / Windows 8.1, Windows Server 2012
            else if (osInfo.Contains("windows8") || osInfo.Contains("windows8.1"))
            {
                osVersion = "Win8";
                return;
            }
            else if (osInfo.Contains("windowsxp"))
            {
                osVersion = "WinXP";
            }
            else
            {
                // Any product name not matched above is treated as "WinXP", which makes
                // DownloadBCL use the version-4 SDK path.
                osVersion = "WinXP";
            }
        }

        private void frmMainInfo_Shown(object sender, EventArgs e)
        {
            //win40系统右键操作
            string fileArgs = ini_config.read_ini("win_RigthMenuParams", "App");
            Thread tReg = new Thread(new ThreadStart(addNewFile));
            tReg.Start();

            // A lowercased copy is checked. When any passed file is a Word document, the form
            // switches to the "other" menu and the Word conversion function.
            string fileArgsRead = fileArgs.ToLower().Replace("www.fenralix.com", "@").Replace("AlreadyRun".ToLower(), "");
            if (fileArgsRead.Contains(".doc") || fileArgsRead.Contains(".docx"))
            {
                MenuSwitch_Click(ucpnbPicOther, null);
                MenuFunc_Click(lblOword, null);
            }
        }

        private void addNewFile()
        {
            string fileArgs = ini_config.read_ini("win_RigthMenuParams", "App");
            // The entry is marked as consumed before the files are added, so a later read will not
            // add them again.
            iniName.write_ini("win_RigthMenuParams", "AlreadyRun", "App");
            if (fileArgs.Contains("."))
            {
                #region 批量转换
                if (!string.IsNullOrEmpty(fileArgs))
                {
                    // A marker string between paths is turned into '@' and "AlreadyRun" is
                    // removed, then the text is split on '@'. Empty parts, such as a leading or
                    // trailing separator, are skipped.
                    string fnameSplit = fileArgs.Replace("www.fenralix.com", "@").Replace("AlreadyRun", "");
                    string[] aFileArray = fnameSplit.Split('@');
                    if (aFileArray.Length != 0)
                    {
                        for (int i = 0; i < aFileArray.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(aFileArray[i]))
                            {
                                // This runs on the worker thread started in frmMainInfo_Shown.
                                win_AddRightMenu_AddFile(aFileArray[i]);
                            }
                        }
                    }
                }
                #endregion
            }
        }

        private void win_AddRightMenu()
        {
            try
            {
                // These locals hide the form's iniName field; strName is the program name that is
                // launched below.
                ini_config iniName = new ini_config("set.ini");
                string strName = ini_config.read_ini("MainTitle_MultiLingual", "Install");
                iniName = new ini_config("config.ini");
                string strValue = ini_config.read_ini("RunOnce", "App");
                string strValueToday = DateTime.Now.ToString("yyyy-MM-dd");

                bool IfNoRun = false;
                // An empty or sentinel RunOnce value counts as never run: today's date is stored
                // and the launch goes ahead.
                if (strValue == "" || strValue == "2000-01-01")
                {
                    iniName.write_ini("RunOnce", strValueToday, "App");
                }
                else
                {
                    // Otherwise the launch happens only when at least seven days have passed: a
                    // gap of 6 days sets IfNoRun to true, and a gap of 7 days sets it to false.
                    IfNoRun = (!((DateTime.Parse(strValueToday) - DateTime.Parse(strValue)).Days >= 7)); ;
                }
                if (!IfNoRun)
                {
                    // The process object is created once and kept in pExe. Later calls restart it
                    // only after it has exited, and RunOnce gets today's date only on the first
                    // launch.
                    if (pExe == null)
                    {
                        pExe = new Process();
                        if (strValue == "2000-01-01")
                        {
                            pExe.StartInfo.FileName = Application.StartupPath + "\\" + strName + ".exe";
                            // The sentinel value is passed to the program as its argument only in
                            // the never-run case; any exception in this method is ignored.
                            pExe.StartInfo.Arguments = strValue;
                        }
                        else
                        {
                            pExe.StartInfo.FileName = Application.StartupPath + "\\" + strName + ".exe";
                        }
                        pExe.Start();
                        iniName.write_ini("RunOnce", strValueToday, "App");
                    }
                    else
                    {
                        if (pExe.HasExited)
                        {
                            pExe.Start();
                        }
                    }
                    pExe.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
