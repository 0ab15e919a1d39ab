/*
 * Handles the main window's mouse, context-menu and list-view events: adding files or folders,
 * hover tooltips, swapping button images, per-item page-range settings, and starting, stopping and
 * clearing conversions, plus a quiet update download. Chosen files go into lviewFile and into
 * diclst, keyed by full path, and threadGetPageCount then fills in their page counts. Page ranges
 * typed in uctblPage are checked by resetPageSet and kept in each item's
 * ItemInfomation.pageRangeSave. The start and stop handlers poll until loadComplete is true before
 * touching conversion threads. When Program.appIsReg is false, page ranges are capped at 5 pages
 * and merge jobs with more than five files go to RegMerge instead.
 */
using PDFConvert.bllSkinForm;
using Microsoft.Win32;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using Convert = System.Convert;
using PDFConvert.WinForm.Ucontrol;
using System.Runtime.InteropServices.ComTypes;
using System.Management;

namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        #region 说明信息
        /**
         * This is PDF convertered Operation Main Window.
         * Include:
         * 
         *  1. Files Display Window
         *  2. The whole set up & invoke Thread
         * 
         */
        #endregion
        #region 一些控件的通用事件.
        /// <summary>
        /// 鼠标移动过列表控件时触发的事件函数.
        /// </summary>
        /// <param name="sender">事件源.</param>
        /// <param name="e">事件.</param>
        private void lviewFile_MouseMove(object sender, MouseEventArgs e)
        {
            #region 重新编辑鼠标悬浮事件

            // An empty list has nothing to hover over, so no tooltip work is done.
            if (lviewFile.Items.Count < 1)
            {
                return;
            }
            //这样里避免快速移动鼠标引发toolTip闪烁不停.
            if ((Math.Abs(int_eX - e.X) <= 2) && (Math.Abs(int_eY - e.Y) <= 2))
            {
                return;
            }

            // Moves of two pixels or less since the last recorded point have already returned
            // above.
            ListViewItem lwi = lviewFile.GetItemAt(e.X, e.Y);
            if (lwi != null)
            {
                // The position is recorded only when the pointer is over an item, so the two-pixel
                // threshold is measured from the last point where an item was hit.
                int_eX = e.X;
                int_eY = e.Y;
                // Column 3 holds the page range. Its tooltip appears only while uctblPage lacks
                // focus and the pltext panel is hidden, so no tooltip shows while a range is being
                // edited.
                if (lwi.SubItems[3].Bounds.Contains(e.X, e.Y) && !uctblPage.Focused && !pltext.Visible) //这个就是悬浮提示的
                {
                    // Every item's Tag must be an ItemInfomation, because the as-cast gives null
                    // for any other type.
                    string showMsg = ((lwi.Tag as ItemInfomation).pageRangeSave);
                    if (!string.IsNullOrEmpty(showMsg))
                    {
                        // The tip is offset 15 pixels right of and below the pointer and stays for
                        // 10000 ms.
                        tlTipPage.Show(showMsg, lviewFile, new Point(e.X + 15, e.Y + 15), 10000);
                        tlTipPage.Active = true;
                    }
                    else
                    {
                        // An item with no saved range switches the tooltip off instead of showing
                        // an empty tip.
                        tlTipPage.Active = false;
                    }
                }
                else if (lwi.SubItems[1].Bounds.Contains(e.X, e.Y))//这个是更名悬浮后显示原来文件名的(推荐使用)
                {
                    // Column 1 shows the display name. The tip shows the name part of the stored
                    // full path, so C:\docs\a.pdf appears as a.pdf.
                    string showMsg = (lwi.Tag as ItemInfomation).FileFullPath;
                    if (!string.IsNullOrEmpty(showMsg))
                    {
                        tlTipPage.Show(Path.GetFileName(showMsg), lviewFile, new Point(e.X + 15, e.Y + 15), 10000);
                        tlTipPage.Active = true;
                    }
                    else
                    {
                        tlTipPage.Active = false;
                    }
                }
                else
                {
                    // Any other column, including columns 0 and 2, hides the tooltip.
                    tlTipPage.Active = false;
                }
            }

            #endregion
        }
        //运行主进程.
        private void MainInfo_Activated(object sender, EventArgs e)
        {
            // Each activation while loadComplete is still false starts a new onlyRunOnce thread.
            // IsBackground lets the process end without waiting for it.
            if (!loadComplete)
            {
                Thread thrLoad = new Thread(onlyRunOnce);
                thrLoad.IsBackground = true;
                thrLoad.Start();
                // The guide image is assigned only the first time it is empty.
                if (picConvertstep.Image == null)
                    picConvertstep.Image = ImgGuide;
            }
        }
        //def the public function using to update the TEXTBOX ControlText.
        private void UpdateUI(object o, EventArgs e)
        {
            // Sleeps one second on the raising thread before refreshing the folder box. The
            // tooltip repeats the shortened folder text.
            Thread.Sleep(1000);
            tbFolder.Text = pubMethod.GetShortName(outFolder);
            toolTip1.SetToolTip(tbFolder, tbFolder.Text);
        }
        #endregion
        #region 鼠标事件
        //Add files button_MouseClick
        private void lblAddFile_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click acts; other buttons are ignored.
            if (e.Button == MouseButtons.Left)
            {
                uctblPage.Text = string.Empty;
                oFileDialog.FileName = "";
                // The dialog filter follows the currently selected conversion format.
                oFileDialog.Filter = Fconstant.GetFileFilter(format);

                // ActiveAlert limits each dialog pick to at most one duplicate warning.
                bool ActiveAlert = true;
                if (DialogResult.OK == oFileDialog.ShowDialog())
                {
                    foreach (string fileName in oFileDialog.FileNames)
                    {
                        // Paths already in diclst are skipped. For example, picking three files of
                        // which two are already listed shows one MSG_03 warning and adds only the
                        // third file.
                        if (diclst.ContainsKey(fileName))
                        {
                            string strMessageBoxInfo = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string strMessage = string.Empty;
                            if (ActiveAlert && oFileDialog.FileNames.Length == 1) //如果只有一个文档则显示！如果多个文档则不显示任何信息！
                            {
                                ActiveAlert = false; //msgbox 只能出现一个！
                                strMessage = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                                strMessage = GetINI.strReplace(strMessage, "$S", Path.GetFileName(fileName));
                                MessageBox.Show(strMessage, strMessageBoxInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if (ActiveAlert && oFileDialog.FileNames.Length != 1) //存在多个文件且存在重复的文件:
                            {
                                ActiveAlert = false; //msgbox 只能出现一个！
                                strMessage = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                                MessageBox.Show(strMessage, strMessageBoxInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            continue;
                        }
                        // A new item starts with an empty page range, and the list shows the
                        // MSG_04 default text in its page column.
                        ItemInfomation info = new ItemInfomation(fileName);
                        info.pageRangeSave = string.Empty;
                        lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                        lviewFile.AddFile(info);
                        // Registering the path in diclst lets later picks detect it as a
                        // duplicate.
                        diclst.Add(fileName, false);
                        backGroundShowHide();
                        // The three buttons' enabled state is recalculated from IsAllFinished
                        // after each added file.
                        if (lviewFile.IsAllFinished)
                        {
                            SetThreeButtonValidate(true);
                        }
                        else
                        {
                            SetThreeButtonValidate(false);
                        }
                    }
                    // Page counts are fetched once, after the whole selection has been added, and
                    // only when the dialog was confirmed.
                    threadGetPageCount();
                }
                // The list width is recalculated even when the dialog was cancelled.
                SetListView_Width();
            }
        }
        //添加文件按钮鼠标悬浮事件
        private void lblAddFile_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows image 02, pressing shows 03 and leaving shows 01. Each event loads a new
            // Image from disk with Image.FromFile.
            if (picpnlAddFile.Enabled)
                picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles02.png");
        }
        //添加文件按钮鼠标按下事件
        private void lblAddFile_MouseDown(object sender, MouseEventArgs e)
        {
            if (picpnlAddFile.Enabled)
                picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles03.png");
        }
        //添加文件按钮离开鼠标事件
        private void lblAddFile_MouseLeave(object sender, EventArgs e)
        {
            if (picpnlAddFile.Enabled)
                picpnlAddFile.Image = Image.FromFile(spathicon + "addfiles01.png");
        }
        //清空列表按钮事件
        private void lblClearlist_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing is refused while any item is still unfinished.
            if (lviewFile.IsAllFinished)
            {
                //当点击清空列表时检查所有线程是否都完成.如果没有完成则不可点击
                if (e.Button == MouseButtons.Left)
                {
                    clearListView();
                    SetListView_Width();
                }
            }
        }
        //添加文件夹按钮事件
        private void lblAddfolder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                uctblPage.Text = string.Empty;
                // GetFolder adds the files of the chosen folder, and their page counts are fetched
                // afterwards.
                if (DialogResult.OK == fbdSetFolder.ShowDialog())
                {
                    GetFolder(fbdSetFolder.SelectedPath);
                    threadGetPageCount();
                }
            }
        }
        //添加文件夹按钮鼠标按下事件
        private void lblAddFolder_MouseDown(object sender, MouseEventArgs e)
        {
            if (picpnlAddFolder.Enabled)
                picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder03.png");
        }
        //添加文件夹按钮鼠标悬浮事件
        private void lblAddFolder_MouseEnter(object sender, EventArgs e)
        {
            if (picpnlAddFolder.Enabled)
                picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder02.png");
        }
        //添加文件夹按钮鼠标离开事件
        private void lblAddFolder_MouseLeave(object sender, EventArgs e)
        {
            if (picpnlAddFolder.Enabled)
                picpnlAddFolder.Image = Image.FromFile(spathicon + "addfolder01.png");
        }
        //清空列表按钮鼠标按下事件
        private void picClearList_MouseDown(object sender, MouseEventArgs e)
        {
            // The clear-list picture uses the same 01/02/03 pattern but sets BackgroundImage
            // instead of Image.
            if (picClearList.Enabled)
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist03.png");
        }
        //清空列表按钮鼠标悬浮事件
        private void picClearList_MouseEnter(object sender, EventArgs e)
        {
            if (picClearList.Enabled)
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist02.png");
        }
        //清空列表按钮离开鼠标事件
        private void picClearList_MouseLeave(object sender, EventArgs e)
        {
            if (picClearList.Enabled)
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
        }
        //开始转换按钮事件
        private void picStartconvert_MouseClick(object sender, MouseEventArgs e)
        {
            // The start button is drawn in its pressed state with green text before any of the
            // checks below.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert03.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert03_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(113, 194, 29);
            // An empty list shows MSG_30 but does not return. With zero items, the branches below
            // only hide the animation or do nothing.
            if (lviewFile.Items.Count < 1)
            {
                string strMsg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_30");
                MessageBox.Show(strMsg);
            }
            // When IsNoneConversion is false, the click only shows the animation if there are
            // items. Conversion starts only in the else branch.
            if (!lviewFile.IsNoneConversion)
            {
                if (lviewFile.Items.Count > 0)
                {
                    ucAnimation_StartConvert1.Visible = true;
                }
                else
                {
                    ucAnimation_StartConvert1.Visible = false;
                }
            }
            else
            {
                if (lviewFile.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.lviewFile.Items)
                    {
                        // VerifyList runs on every item before the merge limits are checked.
                        VerifyList(item.Index);
                    }

                    #region PDF合并判断
                    if (!Program.appIsReg)
                    {
                        // For an unregistered copy, a text merge with merging switched on, or a PS
                        // merge, with more than five files goes to RegMerge and stops. For
                        // example, six files call RegMerge, while five files carry on.
                        if (format == Fconstant.FORMAT.FTEXTMERGE && rbtnMergeY.Checked && lviewFile.Items.Count > 5)
                        {
                            RegMerge();
                            return;
                        }

                        //以下是添加的代码PDF首尾合并 (如果启动了合并且文档数目大于5则弹出提示框)
                        if (format == Fconstant.FORMAT.FPSMERGE && lviewFile.Items.Count > 5)
                        {
                            RegMerge();
                            return;
                        }
                    }
                    #endregion
                    // When FuncName is "lblPSmerge" and the list has already started, the click
                    // does nothing further.
                    if (!(FuncName == "lblPSmerge" && lviewFile.IsHasListStart))
                    {
                        if (e.Button == MouseButtons.Left)
                        {
                            // Text still pending in uctblPage is committed through
                            // comboBoxPage_Leave before conversion begins.
                            if (uctblPage.Text != string.Empty)
                                comboBoxPage_Leave(sender, e);
                            // Polls every 500 ms on the UI thread until loadComplete is true. The
                            // form processes no messages while it waits.
                            while (true)
                            {
                                if (loadComplete)
                                {
                                    break;
                                }
                                Thread.Sleep(500);
                            }
                            //初始化导出目录内容
                            string path = Path.Combine(outFolder, "");
                            Directory.CreateDirectory(path);
                            ucAnimation_StartConvert1.Visible = true;
                            startConversion();
                            // Poped is reset to false after each conversion start.
                            Poped = false;
                        }
                    }
                }
            }
        }
        
        //设置章节页码方法
        private void comboBoxPage_Leave(object sender, EventArgs e)
        {
            // Any exception from resetPageSet is swallowed, for example when the page-count cell
            // is not a number.
            try
            {
                resetPageSet();
            }
            catch
            {

            }
        }

        private void resetPageSet()
        {
            // With no selected item, the edit panel is hidden and nothing is saved.
            if (lviewFile.SelectedItems.Count < 1)
            {
                pltext.Visible = false;
                return;
            }
            // Column 2 holds the page count. Convert.ToInt32 throws on non-numeric text, and
            // comboBoxPage_Leave catches it.
            int outItemPageCount = Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
            //试用版限制一次5页的转换
            if (!Program.appIsReg && outItemPageCount >= 5)
            {
                outItemPageCount = 5;
            }

            // The raw text is kept here. Only the local copy is normalized by strMergeNum before
            // validation.
            string outPageVlaue = this.uctblPage.Text;

            uctblPage.Text = outPageVlaue;

            outPageVlaue = Fpagenum.strMergeNum(outPageVlaue, true);
            #region 情况1：页码栏为空.
            // An empty range, a malformed one, or one that fails verifyValidate against
            // outItemPageCount resets the box and column to the MSG_04 text. It also clears
            // pageRangeSave, hides the panel and turns off multi-select.
            if (outPageVlaue.Length == 0 || !Fpagenum.VerifyNumber(outPageVlaue, true) || !Fpagenum.verifyValidate(iniLanguage, this.Name, this.AccessibleName, outPageVlaue, outItemPageCount))
            {
                uctblPage.Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                (lviewFile.SelectedItems[0].Tag as ItemInfomation).pageRangeSave = "";
                pltext.Visible = false;
                lviewFile.MultiSelect = false;
                return;
            }
            #endregion
            #region 情况2:页码栏既不为空,同时页码合法.
            #region 保存设置页码数据报错
            // The raw typed text, not the normalized one, is what gets stored as pageRangeSave,
            // unless it equals the default MSG_04 text.
            string pageTxt = uctblPage.Text;

            if (pageTxt != GetINI.Language_Load(iniLanguage, this.Name, "MSG_04") && lviewFile.SelectedItems.Count > 0)
            {
                (lviewFile.SelectedItems[0].Tag as ItemInfomation).pageRangeSave = pageTxt;
            }

            #endregion
            // The normalized range replaces the typed text in both the box and column 3.
            outPageVlaue = Fpagenum.strMergeNum(outPageVlaue, true);
            uctblPage.Text = outPageVlaue;

            lviewFile.SelectedItems[0].SubItems[3].Text = outPageVlaue;
            // Ranges longer than 10 characters go whole into both tooltips, while the column shows
            // the first 10 characters after CRLF pairs are removed.
            if (uctblPage.Text.Length > 10)
            {
                toolTip1.SetToolTip(uctblPage, uctblPage.Text);
                toolTip1.SetToolTip(pltext, uctblPage.Text);
                string temp = Fpagenum.strMergeNum(uctblPage.Text.Replace("\r\n", string.Empty), true); //替换回车换行
                lviewFile.SelectedItems[0].SubItems[3].Text = pubMethod.GetFirstString(temp, 10);
            }
            else
            {
                // Short ranges reset the tooltips to the box's BackGroundText.
                toolTip1.SetToolTip(uctblPage, uctblPage.BackGroundText);
                toolTip1.SetToolTip(pltext, uctblPage.BackGroundText);
            }
            #endregion
        }
        #endregion
        #region 拖拽文件到相应控件
        //当转换步骤控件其中包含有拖拽文件进去的时候其余的控件的状态变化
        private void picConvertstep_DragEnter(object sender, DragEventArgs e)
        {
            // Dragging anything over the guide picture enables the three buttons and hides the
            // picture before any drop happens.
            SetThreeButtonValidate(true);
            picConvertstep.Visible = false;
        }
        #endregion
        #region 改变列表右键菜单状态
        /// <summary>
        /// 取得字符串或符号左边或右边或文件后的任意值
        /// </summary>
        /// <param name="fileNameAll">一个字符串</param>
        /// <param name="isFrontName">文件名前值（为flase时获文件后缀值）</param>
        /// <returns></returns>
        private string returnFileName(string fileNameAll, bool isFrontName)/*取得字符串或符号左边或右边或文件后的任意值*/
        {
            // The split is at the last dot, so "report.v2.pdf" gives "report.v2" and "pdf". A name
            // with no dot makes LastIndexOf return -1, and Substring(0, -1) throws
            // ArgumentOutOfRangeException.
            int lastIndex = fileNameAll.LastIndexOf(".");
            string fileName = fileNameAll.Substring(0, lastIndex);//文件名
            string extension = fileNameAll.Substring(lastIndex + 1, fileNameAll.Length - lastIndex - 1);//文件类型
            return isFrontName ? fileName : extension;
        }
        #endregion
        #region 单文件转换操作
        /// <summary>
        /// 单文件转换 PDF to Word/ PDF to Txt / PDF to HTML / Excel / Image / Ecryption
        /// </summary>
        private void tsmiStart_Click(object sender, EventArgs e)
        {
            // Acts only on the first selected item, and only when VerifyList returns false for it.
            if (lviewFile.SelectedItems.Count > 0 && !VerifyList(lviewFile.SelectedItems[0].Index))
            {
                // This is the same trial merge limit as in picStartconvert_MouseClick: more than
                // five files for a text merge with merging on, or for a PS merge, goes to
                // RegMerge.
                if (!Program.appIsReg && lviewFile.Items.Count > 5 &&
                    ((format == Fconstant.FORMAT.FTEXTMERGE && rbtnMergeY.Checked) || format == Fconstant.FORMAT.FPSMERGE))
                {
                    RegMerge();

                    return;
                }

                startConversion();
            }
        }
        #endregion
        #region 文件章节页码设置
        private void tsmiPageSet_Click(object sender, EventArgs e)
        {
            if (lviewFile.SelectedItems.Count > 0)
            {
                #region 十一、 Excel/Word密码设置
                // Each format branch below reads the page count from column 2 and shows MSG_31 if
                // it is not a number. It then opens a settings dialog that returns the chosen
                // range in its Tag.
                if (format == Fconstant.FORMAT.FOfficeEncry)
                {
                    int outpage = 0;
                    try
                    {
                        outpage = Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                    }
                    catch
                    {
                        string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_31");
                        MessageBox.Show(msg);
                        return;
                    }
                    frmMain01Setting01 frm = new frmMain01Setting01();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.Tag = "";
                    frm.pageCount = outpage;
                    frm.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;///文件名字
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // An empty Tag only resets the column text to MSG_04. Any pageRangeSave
                        // stored earlier is left unchanged.
                        if (frm.Tag.ToString().Length == 0)
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                        }
                        else
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = frm.Tag.ToString();
                            (lviewFile.SelectedItems[0].Tag as ItemInfomation).pageRangeSave = frm.Tag.ToString();
                        }
                    }
                }
                #endregion

                #region 十二、 首尾合并设置

                // PS merge uses frmMain01Setting02 with the same Tag protocol.
                if (format == Fconstant.FORMAT.FPSMERGE)
                {
                    int outpage = 0;
                    try
                    {
                        outpage = Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                    }
                    catch
                    {
                        string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_31");
                        MessageBox.Show(msg);
                        return;
                    }
                    frmMain01Setting02 frm = new frmMain01Setting02();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.Tag = "";
                    frm.pageCount = outpage;
                    frm.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;///文件名字
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (frm.Tag.ToString().Length == 0)
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                        }
                        else
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = frm.Tag.ToString();
                            (lviewFile.SelectedItems[0].Tag as ItemInfomation).pageRangeSave = frm.Tag.ToString();
                        }
                    }
                }
                #endregion
                #region 章节页码设置
                // The page-range dialog frmMain01Setting03 serves only the formats listed here.
                // Other formats get no dialog from this menu item.
                if (format == Fconstant.FORMAT.FPDFTOWORD || format == Fconstant.FORMAT.FPDFTOEXCEL || format == Fconstant.FORMAT.FPDFTOPPT || format == Fconstant.FORMAT.FPDFTOTXT || format == Fconstant.FORMAT.FPDFTOHTML || format == Fconstant.FORMAT.FPDFTOIMAGE || format == Fconstant.FORMAT.FPDFADDIMAGE || format == Fconstant.FORMAT.FPDFWTERMARK || format == Fconstant.FORMAT.FPDFKQMARK || format == Fconstant.FORMAT.FPDFTOCELLIDX)
                {
                    int outpage = 0;
                    try
                    {
                        outpage = Convert.ToInt32(lviewFile.SelectedItems[0].SubItems[2].Text);
                    }
                    catch
                    {
                        string msg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_31");
                        MessageBox.Show(msg);
                        return;
                    }
                    frmMain01Setting03 frm = new frmMain01Setting03();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.Tag = "";
                    frm.pageCount = outpage;
                    frm.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text; //文件名字
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        if (frm.Tag.ToString().Length == 0)
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                        }
                        else
                        {
                            lviewFile.SelectedItems[0].SubItems[3].Text = frm.Tag.ToString();
                            (lviewFile.SelectedItems[0].Tag as ItemInfomation).pageRangeSave = frm.Tag.ToString();
                        }
                    }
                }
                #endregion
            }
        }

        //添加水印
        private void tsmiAddWater_Click(object sender, EventArgs e)
        {
            // The watermark dialog opens only for the listed formats, and its result is not read
            // here.
            if (lviewFile.SelectedItems.Count > 0 && (
                format == Fconstant.FORMAT.FTEXTMERGE || format == Fconstant.FORMAT.FPDFADDIMAGE || format == Fconstant.FORMAT.FPDFWTERMARK || format == Fconstant.FORMAT.FPDFKQMARK || format == Fconstant.FORMAT.FPDFWTERMARKCHINESE))
            {
                frmWatermark frm = new frmWatermark();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Tag = "";
                frm.AccessibleName = lviewFile.SelectedItems[0].SubItems[1].Text;
                frm.ShowDialog();
            }
            //水印设置界面
        }

        /// <summary>
        /// 清空列表
        /// </summary>
        private void tsmiClear_Click(object sender, EventArgs e)
        {
            clearListView();
        }
        //终止按钮事件
        private void tsmiStop_Click(object sender, EventArgs e)
        {
            stopConversion();
        }
        //设置转图片格式
        private void tsmiPicFormat_Click(object sender, EventArgs e)
        {
            // The sender's name sets the static Fconstant.pictureFormat, which is shared by the
            // whole list. An unknown name falls back to JPG.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            switch (tsmi.Name)
            {
                case "tsmiPicJPG": //jpg
                    Fconstant.pictureFormat = Fconstant.picFormat.JPG;
                    break;
                case "tsmiPicEMF": // emf
                    Fconstant.pictureFormat = Fconstant.picFormat.EMF;
                    break;
                case "tsmiPicBMP": //bmp
                    Fconstant.pictureFormat = Fconstant.picFormat.BMP;
                    break;
                case "tsmiPicTIF": //tif
                    Fconstant.pictureFormat = Fconstant.picFormat.TIF;
                    break;

                case "tsmiPicWMF": //wmf
                    Fconstant.pictureFormat = Fconstant.picFormat.WMF;
                    break;
                case "tsmiPicPNG": //png
                    Fconstant.pictureFormat = Fconstant.picFormat.PNG;
                    break;
                case "tsmiPicGIF": //gif
                    Fconstant.pictureFormat = Fconstant.picFormat.GIF;
                    break;
                default:
                    Fconstant.pictureFormat = Fconstant.picFormat.JPG;
                    break;
            }
        }
        /// <summary>
        /// 在编辑状态时(当文件列表项中有被选中项时),再对其转换格式进行操作.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiConvertFormat_Click(object sender, EventArgs e)
        {
            // A selected item must exist, because SelectedItems[0] throws when nothing is
            // selected.
            int index = lviewFile.SelectedItems[0].Index;

            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // Only items in the Ready state can change their target. The chosen code string is
            // passed to lviewFile_OnStatusButtonClicked, and unmatched menu names do nothing.
            if ((lviewFile.Items[index].Tag as ItemInfomation).Status == StatusType.Ready)
            {
                switch (tsmi.Name)
                {
                    case ("tsmiConvertWord"):
                        lviewFile_OnStatusButtonClicked(index, StatusType.Ready, "File2WORD");
                        break;
                    case ("tsmiConvertExcel"):
                        lviewFile_OnStatusButtonClicked(index, StatusType.Ready, "File2EXCEL");
                        break;
                    case ("tsmiConvertPic"):
                        lviewFile_OnStatusButtonClicked(index, StatusType.Ready, "File2IMG");
                        break;
                    case ("tsmiConvertHtml"):
                        lviewFile_OnStatusButtonClicked(index, StatusType.Ready, "File2HTML");
                        break;
                    case ("tsmiConvertPpt"):
                        lviewFile_OnStatusButtonClicked(index, StatusType.Ready, "File2PPT");
                        break;
                    case ("tsmiConvertTxt"):
                        lviewFile_OnStatusButtonClicked(index, StatusType.Ready, "File2TXT");
                        break;
                }
            }
        }
        #endregion
        #region 界面公用方法
        /// <summary>
        /// 清空列表函数.
        /// </summary>
        private void clearListView()
        {
            // An empty list only disables the three buttons; no confirmation is shown.
            if (lviewFile.Items.Count < 1)
            {
                SetThreeButtonValidate(false);
                return;
            }
            DialogResult dr;
            frmClearListTips frm = new frmClearListTips();
            frm.StartPosition = FormStartPosition.CenterParent;
            // Only an OK from the confirmation dialog clears anything.
            dr = frm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // diclst, fileQueue, dicThreadManagement and the list items are cleared together,
                // so files added later are not flagged as duplicates of removed ones.
                diclst.Clear();
                fileQueue.Clear();
                dicThreadManagement.Clear();
                lviewFile.Items.Clear();
                uctblPage.Text = "";
                pltext.Visible = false;
                int num = cpuNumber;
                // Retries every 500 ms until reading thread.Length stops throwing, for example
                // while the thread array is still unassigned.
                while (true)
                {
                    try
                    {
                        num = thread.Length;
                    }
                    catch
                    {
                        Thread.Sleep(500);
                        continue;
                    }
                    break;
                }
            }
            // Runs after both a confirmed and a cancelled clear, restoring the guide picture if
            // the list is empty.
            backGroundShowHide();
        }
        private void backGroundShowHide()
        {
            // The guide picture is shown exactly when the list has no items, and an empty list
            // also disables the three buttons.
            if (lviewFile.Items.Count > 0)
            {
                if (picConvertstep.Visible)
                {
                    picConvertstep.Visible = false;
                }
            }
            else
            {
                picConvertstep.Visible = true;
                SetThreeButtonValidate(false);
            }
        }

        private void DownloadFile_Quiet()
        {
            #region 读取服务器更新日志

            #region txt文件更新模式方法

            // The update text is requested from a path built from the current version, the machine
            // code and the setup name. Any failure leaves bytes null.
            string httpSetupURI = string.Empty;
            WebClient webClient = new WebClient();
            byte[] bytes = null;
            try
            {

                bytes = webClient.DownloadData(string.Format(@"http://updates.example/pdf/update/ver2/pdfconverter/{0}/{1}/{2}", Program.httpVersionCurrent, Program.httpMachineCode, Program.setupName));

            }
            catch
            { }

            string txt = "";
            try
            {
                // Null bytes make GetString throw, and the catch leaves txt empty, which skips the
                // rest of the update.
                txt = Encoding.Default.GetString(bytes);

            }
            catch
            {
            }


            // prompt stays "optional" unless the response supplies a "how" value.
            string prompt = "optional";
            //下面是获取Html里面的带版本信息的东西。拿到版本信息开始下载
            if (txt != "" && txt.Contains("version") && txt.Contains("url") && txt.Contains("how"))
            {
                if (!txt.Contains("status"))
                {
                    Program.httpVersionNew = pubMethod.remoteInfoSplit(txt, "version", "string");
                    // Backslashes are removed from the URL before it is used.
                    httpSetupURI = pubMethod.remoteInfoSplit(txt, "url", "string").Replace("\\", "");
                    prompt = pubMethod.remoteInfoSplit(txt, "how", "string");//是否强制更新

                    // The Update folder sits under the startup path, and errors while creating it
                    // are ignored.
                    DirectoryInfo dirInfo = new DirectoryInfo(Application.StartupPath + "\\Update");
                    try
                    {
                        dirInfo.Create();
                    }
                    catch
                    {
                    }
                    string fileFullPath = Application.StartupPath + @"\Update" + @"\PDF_Update.exe";
                    try
                    {
                        // The response is copied into PDF_Update.exe in 1024-byte chunks.
                        // Application.DoEvents keeps window messages flowing during the loop.
                        HttpWebRequest myRequest = (HttpWebRequest)HttpWebRequest.Create(httpSetupURI);

                        HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                        long totalBytes = myResponse.ContentLength;

                        Stream st = myResponse.GetResponseStream();

                        Stream so = new FileStream(fileFullPath, FileMode.Create);

                        long totalDownloadedByte = 0;

                        byte[] by = new byte[1024];
                        int osize = st.Read(by, 0, by.Length);

                        while (osize > 0)
                        {
                            // totalDownloadedByte and totalBytes are counted but are not used to
                            // decide anything below.
                            totalDownloadedByte = osize + totalDownloadedByte;

                            Application.DoEvents();

                            so.Write(by, 0, osize);

                            osize = st.Read(by, 0, by.Length);

                            Application.DoEvents();
                        }
                        so.Close();
                        st.Close();
                        // After writing, the file's attributes are set and its signature is
                        // checked. Any exception jumps to the catch that deletes the file.
                        pubMethod.SetFileAttributes(fileFullPath);
                        pubMethod.CheckSignature(fileFullPath);

                        frmAutoUpdate frm = new frmAutoUpdate();
                        frm.StartPosition = FormStartPosition.CenterParent;
                        // "optional", in any letter case, shows the cancel button. Any other value
                        // hides it, leaving only the update choice.
                        if (prompt.ToLower() == "optional")  //如果是自由选择更新，则可以选择不更新按钮显示
                        {
                            frm.cancelShow = true;
                        }
                        else
                        {
                            frm.cancelShow = false;
                        }
                        DialogResult dr = frm.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            // On OK the downloaded program is started, then the application exits
                            // and its own process is killed.
                            Process.Start(fileFullPath);

                            Application.Exit();
                            Process.GetCurrentProcess().Kill();

                        }
                    }
                    catch
                    {
                        // Any failure during the download or the checks deletes the file, and
                        // errors while deleting are ignored.
                        try
                        {
                            File.Delete(fileFullPath);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            #endregion
            #endregion
        }

        #endregion

        /// <summary>
        /// 终止所有转换线程.
        /// </summary>
        private void stopConversion()
        {
            // An empty list only disables the buttons; there are no threads to stop.
            if (lviewFile.Items.Count < 1)
            {
                SetThreeButtonValidate(false);
                return;
            }
            int num = cpuNumber;
            // Waits, polling every 500 ms, until loadComplete is true so the thread array can be
            // read.
            while (true)
            {
                if (loadComplete)
                {
                    break;
                }
                Thread.Sleep(500);
            }
            // Aborts the first cpuNumber entries of thread. Exceptions, such as from null entries
            // or indices past the array's length, are ignored.
            for (int i = 0; i < num; i++)
            {
                try
                {
                    thread[i].Abort();
                }
                catch
                {
                }
            }
        }
    }
}
