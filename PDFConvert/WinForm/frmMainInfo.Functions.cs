/*
 * Handles the main window's function menu, the file list and the start of batch conversion. A menu
 * click stores FuncName and, through Fconstant.GetFunMenuFormat, sets showFun and format;
 * showUserDefine uses showFun to pick parameter panels, and format steers the status handler,
 * startConversion and the context menu. The status handler and startConversion put ListViewItems
 * into fileQueue and restart any stopped, aborted or unstarted slot in the thread array with
 * WorkThread and the slot index. Worker progress returns through UpdateProcess, which posts
 * SetProcess to syncContext. Several paths block the calling thread in 500 ms sleeps until
 * loadComplete is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using PDFConvert.bllSkinForm;
using PDFConvert.WinForm.Ucontrol;
using System.Collections.Generic;//泛型集合命名空间
using System.Threading;
using System.Management;
using System.Drawing.Imaging;

namespace PDFConvert.WinForm {
    public partial class frmMainInfo : SkinWin7 {
        /// <summary>
        /// Menu_Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuFunc_Click(object sender, MouseEventArgs e) {
            ///文件队列未全部完成时 不切换功能
            if (!this.lviewFile.IsAllFinished)
            {
                return;
            }
            // The sender is kept in lbl_menu so the two online items can be told apart by control
            // name; they only launch a browser and return, leaving FuncName, format and the
            // highlight unchanged.
            this.lbl_menu = (Label)sender;
            ///在线翻译
            if (this.lbl_menu.Name == "lblCfanyi") {
                // Starting the address through the shell opens the default handler; if that
                // throws, the catch starts iexplore.exe with the same address instead.
                try {
                    System.Diagnostics.Process.Start("http://www.pdftools.example/pdf/home/fanyi");
                } catch {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.pdftools.example/pdf/home/fanyi");
                }
                return;
            }
            ///在线OCR
            else if (this.lbl_menu.Name == "lblCocr") {
                try {
                    System.Diagnostics.Process.Start("http://www.pdftools.example/pdf/home/ocr");
                } catch {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.pdftools.example/pdf/home/ocr");
                }
                return;
            }

            // This early white fill is overwritten by the loop below, which gives the chosen label
            // the highlight colours.
            this.lbl_menu.BackColor = Color.FromArgb(255, 255, 255);
            this.FuncName = this.lbl_menu.Name;
            ///恢复原状
            Control[] control = this.splitconMain.Panel1.Controls.Find(this.str_pnlmenu, false);
            foreach (Control c in control[0].Controls) {
                c.BackColor = Color.FromArgb(255, 255, 255);
                c.ForeColor = Color.FromArgb(51, 51, 51);
            }
            // Once the old panel is reset, the new label's parent becomes the remembered panel for
            // the next click.
            this.str_pnlmenu = this.lbl_menu.Parent.Name;

            ///置灰
            foreach (Control c in this.lbl_menu.Parent.Controls) {
                if (c.Name != this.FuncName) {
                    c.BackColor = Color.FromArgb(255, 255, 255);
                    c.ForeColor = Color.FromArgb(51, 51, 51);
                } else {
                    c.BackColor = Color.FromArgb(216, 236, 254);
                    c.ForeColor = Color.FromArgb(0, 122, 243);
                    // PointFun uses the same expression, label Y + 61 + parent Top, that
                    // MenuFunc_Hover uses to place pnlFilllbl, so the selected and hover marks
                    // land on the same row.
                    this.PointFun = new Point(0, c.Location.Y + 61 + c.Parent.Top);
                }
            }
            bool ifDownLoad = false;
            // The three values come back by reference from the function name; showFun picks the
            // panel layout, ifDownLoad asks for the extra component, and format is read later by
            // the conversion and context-menu code.
            Fconstant.GetFunMenuFormat(this.FuncName, ref showFun, ref ifDownLoad, ref format);
            // downloadEbookCore only shows its dialog when the converter is missing from both
            // places it checks, so this call is harmless when the component exists.
            if (ifDownLoad) {
                //需要下载附加组件
                downloadEbookCore();
            }
            // The panel layout is applied after format is set, so the list height and visible
            // panels match the new function.
            this.showUserDefine(showFun);
            this.Invalidate();
           
        }

        /// <summary>
        /// Menu_Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuFunc_Hover(object sender, EventArgs e) {
            // Hover colouring and the row marker apply only to labels other than the current
            // function, so the selected label keeps its own colours.
            Label lbl = (Label)sender;
            if (lbl.Name != this.FuncName) {
                lbl.BackColor = Color.FromArgb(216, 236, 254);
                pnlFilllbl.Location = new Point(0, lbl.Top + 61 + lbl.Parent.Top);
                this.pnlFilllbl.Visible = true;
            }
        }
        /// <summary>
        /// Menu_Function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuFunc_Leave(object sender, EventArgs e) {
            // Only a non-selected label is reset to white on leave; the marker hides with it,
            // while the selected label stays highlighted.
            if (((Control)sender).Name != this.FuncName) {
                ((Control)sender).BackColor = Color.FromArgb(255, 255, 255);
                this.pnlFilllbl.Visible = false;
            }

        }
        /// <summary>
        /// 显示自定义按钮
        /// </summary>
        private void showUserDefine(int itemSelect) {
            try {
                // mChange records whether the parameter strip was visible before this call;
                // lviewFile changes by 40 only when that visibility flips. Example: strip hidden
                // and case 1 shrinks the list by 40; strip visible and case 2 leaves it; strip
                // visible and case 0 grows it by 40.
                bool mChange = false;//此次点击是否改变按钮部分高度
                if (pnlCParameter.Visible == true) {
                    mChange = true;
                }
                // Case 1 shows the strip with pnlPdfword, case 2 shows it with pnlImgPdf, and 0 or
                // any other value hides all three panels.
                switch (itemSelect) {
                    case 0://按钮全部不显示
                        pnlCParameter.Visible = false;
                        pnlImgPdf.Visible = false;
                        pnlPdfword.Visible = false;
                        if (mChange) {
                            lviewFile.Height += 40;
                        }
                        break;
                    case 1:
                        pnlCParameter.Visible = true;
                        pnlImgPdf.Visible = false;
                        pnlPdfword.Visible = true;
                        if (!mChange) {
                            lviewFile.Height -= 40;
                        }
                        break;
                    case 2:
                        pnlCParameter.Visible = true;
                        pnlImgPdf.Visible = true;
                        pnlPdfword.Visible = false;
                        if (!mChange) {
                            lviewFile.Height -= 40;
                        }
                        break;
                    default://按钮全部不显示
                        pnlCParameter.Visible = false;
                        pnlImgPdf.Visible = false;
                        pnlPdfword.Visible = false;
                        if (mChange) {
                            lviewFile.Height += 40;
                        }
                        break;
                }
            } catch {
            }
        }

        //执行下载附加组件
        public void downloadEbookCore()
        {
            // The converter counts as present if it exists at this fixed path or at the path under
            // key EbookConvertPath in section App of ini_config; only when both are missing is the
            // download dialog shown.
            string sEbookCore = @"C:\Calibre2\ebook-convert.exe";
            if (!File.Exists(sEbookCore) && !File.Exists(ini_config.read_ini("EbookConvertPath", "App")))
            {
                frmDownloadTip frmTmp = new frmDownloadTip();
                frmTmp.StartPosition = FormStartPosition.CenterParent;
                frmTmp.urlDownload = "http://www.pdftools.example/pdf/down/";
                frmTmp.softName = "eBookAutoExtract";
                frmTmp.ifRandom = true;
                frmTmp.ifUnzip = true;
                frmTmp.ifRun = false;
                frmTmp.hasFile = sEbookCore;
                // ShowDialog blocks until the dialog closes; hasFile hands it the fixed path
                // checked above.
                frmTmp.ShowDialog();
                return;
            }
            return;
        }
        public void UpdateProcess(ProgressInfo info) {
            // UpdateProcess can run on a worker thread; Post queues SetProcess onto syncContext
            // without waiting, so the worker continues at once. Negative indexes are dropped
            // before posting.
            if (info.index >= 0) {
                syncContext.Post(new SendOrPostCallback(SetProcess), info);
            }
        }
        private void SetProcess(Object obj) {
            ProgressInfo info = (ProgressInfo)obj;
            if (info.index >= 0) {
                // SetStausPV receives the row index and the current progress value carried in
                // ProgressInfo.
                this.lviewFile.SetStausPV(info.index, info.cur);
            }
        }

        /// <summary>
        /// Three Button Validate
        /// </summary>
        /// <param name="xValidate">bool true/false</param>
        public void SetThreeButtonValidate(bool xValidate) {
            // The first three assignments already set the state; the branches repeat them and add
            // the icon and the converting animation.
            this.picClearList.Enabled = xValidate;
            this.pnlClearList.Enabled = xValidate;
            this.lblClearListTxt.Enabled = xValidate;
            if (xValidate) {
                pnlClearList.Enabled = true;
                picClearList.Enabled = true;
                // The clear-list icon is reloaded from disk under spathicon on every enable.
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
                pnlClearList.Enabled = true;
                lblClearListTxt.Enabled = true;
                this.ucAnimation_StartConvert1.Visible = false;
            }
            else {
                picClearList.Enabled = false;
                pnlClearList.Enabled = false;
                lblClearListTxt.Enabled = false;
                // The animation stays visible only if the list has items and either some item is
                // unfinished or fileQueue still holds work. Example: three finished items and an
                // empty queue hide it.
                if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                {
                    ucAnimation_StartConvert1.Visible = true;
                }
                else {
                    ucAnimation_StartConvert1.Visible = false;
                }
            }
        }
        private void lviewFile_OnDeleteButtonClicked(Int32 index) {
            // Deleting is ignored for the merge function, or the image function with rbtnMergeY
            // checked, while the converting animation is visible; every other case may delete.
            if (!((FuncName == "lblPSmerge" || (FuncName == "lblOimg" && rbtnMergeY.Checked)) && ucAnimation_StartConvert1.Visible)) {
                if (index >= 0) {
                    ItemInfomation iteminfo = (ItemInfomation)this.lviewFile.Items[index].Tag;
                    // The saved page range and the inline editor text are cleared before the row
                    // goes away.
                    iteminfo.pageRangeSave = "";
                    this.uctblPage.Text = "";
                    diclst.Remove(iteminfo.FileFullPath);
                    // When a worker is tracked for this file, it is dropped from
                    // dicThreadManagement and diclst, and its item is taken out of fileQueue.
                    if (dicThreadManagement.Count > 0 && dicThreadManagement.ContainsKey(iteminfo.FileFullPath)) {
                        dicThreadManagement.Remove(iteminfo.FileFullPath);
                        if (diclst.ContainsKey(iteminfo.FileFullPath))
                            diclst.Remove(iteminfo.FileFullPath);
                        if (fileQueue.Contains(this.lviewFile.Items[index])) {
                            // Queue has no remove-by-item, so the queue is copied to a list, the
                            // item removed and a new queue built, which keeps the order of the
                            // rest.
                            List<ListViewItem> lsq = new List<ListViewItem>(fileQueue.ToArray());
                            lsq.Remove(lviewFile.Items[index]);
                            fileQueue = new Queue<ListViewItem>(lsq);
                        }
                    }
                    // RemoveFile shifts later rows up, so index is not used after this point.
                    this.lviewFile.RemoveFile(index);
                    int number = cpuNumber;
                    // Refill loop: runs only if no other refill is active (hasWhile), the queue
                    // has work, and fewer conversions run than cpuNumber. Each pass restarts dead
                    // slots with their index J; it repeats until convertNum reaches cpuNumber or
                    // the queue empties.
                    while (!hasWhile && fileQueue.Count > 0 && number > lviewFile.convertNum && lviewFile.convertNum >= 0 && lviewFile.Items.Count > 0) {
                        hasWhile = true;
                        for (int J = 0; J < number; J++) {
                            if (thread[J].ThreadState == ThreadState.Stopped || thread[J].ThreadState == ThreadState.Aborted || thread[J].ThreadState == ThreadState.Unstarted) {
                                thread[J] = new Thread(WorkThread);
                                thread[J].IsBackground = true;
                                thread[J].Start(J);
                            }
                        }

                    }
                    // hasWhile is cleared so later deletes or startConversion can refill again.
                    hasWhile = false;
                    // With every item finished and nothing queued, the clear-list controls return
                    // to the same enabled state as SetThreeButtonValidate(true).
                    if (this.lviewFile.IsAllFinished) {
                        if (fileQueue.Count < 1) {
                            picClearList.Enabled = true;
                            picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
                            pnlClearList.Enabled = true;
                            lblClearListTxt.Enabled = true;
                            ucAnimation_StartConvert1.Visible = false;
                        }
                    }
                    // Background and list width are refreshed for the shorter list.
                    backGroundShowHide();
                    SetListView_Width();

                }
            }
        }
        private void lviewFile_OnOpenDirectoryButtonClicked(Int32 index) {
            ItemInfomation iteminfo = (ItemInfomation)this.lviewFile.Items[index].Tag;
            String path = iteminfo.FileFullPath;
            // A file that converted without error opens at its output path; otherwise the source
            // path is used.
            if (iteminfo.Status == StatusType.Done && !iteminfo.HasError) {
                path = iteminfo.FileFullConvertPath;
            }
            try {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
                // /e,/select opens the folder with the file selected; the path is quoted so spaces
                // survive, and any start failure is swallowed.
                psi.Arguments = "/e,/select,\"" + path + "\"";
                System.Diagnostics.Process.Start(psi);
            } catch {
            }
        }
        private void lviewFile_OnOpenFileButtonClicked(Int32 index) {
            ItemInfomation iteminfo = (ItemInfomation)this.lviewFile.Items[index].Tag;
            String path = iteminfo.FileFullPath;
            if (iteminfo.Status == StatusType.Done && !iteminfo.HasError) {
                path = iteminfo.FileFullConvertPath;
            }

            // A missing file shows MSG_09; a file that exists but fails to open shows MSG_29.
            if (File.Exists(path)) {
                try {
                    System.Diagnostics.Process.Start(path);
                } catch {
                    MessageBox.Show(GetINI.Language_Load(iniLanguage, this.Name, "MSG_29"));
                }
            } else {
                MessageBox.Show(GetINI.Language_Load(iniLanguage, this.Name, "MSG_09"));
            }
        }

        /// <summary>
        /// GetPdf Validate 用于进行文件格式合法验证
        /// </summary>
        /// <param name="minFileCount"> 最低文件数</param>
        /// <returns></returns>
        /// 
        public bool GetPdfFile_Count(int minFileCount, bool showMessage) {
            int mCnt = lviewFile.Items.Count;
            // Too few rows hides the animation, shows MSG_17 only when showMessage is set, and
            // returns false.
            if (mCnt < minFileCount) {
                ucAnimation_StartConvert1.Visible = false;
                if (showMessage)
                {
                    MessageBox.Show(GetINI.Language_Load(iniLanguage, this.Name, "MSG_17"));
                }
                return false;
            }
            bool hasNonPdf = false;
            // The scan stops at the first row whose extension, compared in lower case, is not
            // .pdf.
            for (int i = mCnt - 1; i >= 0; i--) {
                ItemInfomation itemInfo = (ItemInfomation)lviewFile.Items[i].Tag;
                if (System.IO.Path.GetExtension(itemInfo.FileFullPath).ToLower() != ".pdf") {
                    hasNonPdf = true;
                    break;
                }
            }
            if (hasNonPdf) {
                string title = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                string content = GetINI.strReplace(GetINI.Language_Load(iniLanguage, this.Name, "MSG_10"), "$S", new string[] { GetTaskName() });
                MessageBox.Show(content, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // After the warning, every Done row and every non-PDF row is removed. The loop
                // runs backwards so RemoveFile's shifting never skips an unvisited row. Done rows
                // are removed only on this path.
                for (int i = mCnt - 1; i >= 0; i--) {
                    ItemInfomation itemInfo = (ItemInfomation)lviewFile.Items[i].Tag;
                    if (itemInfo.Status == StatusType.Done || System.IO.Path.GetExtension(itemInfo.FileFullPath).ToLower() != ".pdf") {
                        lviewFile.RemoveFile(i);
                    }
                }
            }
            // An emptied list brings back the picConvertstep picture.
            if (lviewFile.Items.Count == 0) {
                picConvertstep.Visible = true;
            }
            // After removals the method calls itself once to recheck the count on the shorter
            // list; that pass finds only PDFs, so the recursion stops. Example: minFileCount 2
            // with a.pdf and b.doc removes b.doc, and the recheck sees 1 row and returns false.
            return hasNonPdf ? GetPdfFile_Count(minFileCount, showMessage) : true;
        }

        #region 文件列表ListView

        /// <summary>
        /// 文件列表ListView  status  0开始  1暂停  2就绪
        /// </summary>
        /// <param name="index"></param>
        /// <param name="status"></param>
        private void lviewFile_OnStatusButtonClicked(Int32 index, StatusType status,string strFormat) {
            // Without registration, the merge image format and the zip format accept at most five
            // rows; more rows go to RegMerge and nothing starts.
            if (!Program.appIsReg) {
                //例如办公转图片
                if ((format == Fconstant.FORMAT.OfficeToImg && rbtnMergeY.Checked || format == Fconstant.FORMAT.PDFToWordZip) && lviewFile.Items.Count > 5) {
                    RegMerge();
                    return;
                }
            }
            /// <summary>
            /// 主界面头部开始按钮按下 启动转换
            /// </summary>
            if (string.IsNullOrEmpty(strFormat) && FuncName == "lblPSmerge" && !lviewFile.IsHasListStart) {
                // Header start for the merge function when no row has started: at least two PDFs
                // are needed, and the Ready status launches the whole batch through
                // startConversion.
                if (GetPdfFile_Count(2, true) && !lviewFile.IsHasListStart && status == StatusType.Ready) {
                    startConversion();
                    buttonEnabled(false);
                }
                if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0)) {
                    ucAnimation_StartConvert1.Visible = true;
                }
                else {
                    ucAnimation_StartConvert1.Visible = false;
                }
            }
            /// <summary>
            /// 开始
            /// </summary>
            else if (status == StatusType.Start) {
                // status is the row's current state and the handler toggles it: Start becomes
                // Pause here, and Pause becomes Start below.
                pnlClearList.Enabled = false;
                picClearList.Enabled = false;
                lblClearListTxt.Enabled = false;
                ((ItemInfomation)lviewFile.Items[index].Tag).Status = StatusType.Pause;
                if (lviewFile.Items.Count > 0 && (!lviewFile.IsNoneConversion || fileQueue.Count > 0)) {
                    ucAnimation_StartConvert1.Visible = true;
                }
                else {
                    ucAnimation_StartConvert1.Visible = false;
                }
            }
            /// <summary>
            /// 暂停
            /// </summary>
            else if (status == StatusType.Pause) {
                ((ItemInfomation)lviewFile.Items[index].Tag).Status = StatusType.Start;
                pnlClearList.Enabled = false;
                picClearList.Enabled = false;
                lblClearListTxt.Enabled = false;
                ucAnimation_StartConvert1.Visible = true;
            }
            /// <summary>
            /// 就绪
            /// </summary>
            else if (status == StatusType.Ready) {
                // The row is queued only when VerifyList returns false; its chosen format is
                // stored on the Tag before enqueueing so the worker can read it.
                if (!VerifyList(index)) {
                    pnlClearList.Enabled = false;
                    picClearList.Enabled = false;
                    lblClearListTxt.Enabled = false;
                    ((ItemInfomation)lviewFile.Items[index].Tag).ConvertFormat = strFormat;
                    fileQueue.Enqueue(lviewFile.Items[index]);
                    ((ItemInfomation)lviewFile.Items[index].Tag).Status = StatusType.Start;
                    lviewFile.SetStausPV(index, ((ItemInfomation)lviewFile.Items[index].Tag).PersentValue);
                    int number = cpuNumber;
                    // Reading thread.Length throws while the array is still null, so the loop
                    // retries every 500 ms until the array exists.
                    while (true) {
                        try {
                            number = thread.Length;
                            break;
                        } catch {
                            Thread.Sleep(500);
                            continue;
                        }
                    }
                    // Blocks the calling thread until loadComplete becomes true.
                    while (true) {
                        if (loadComplete) {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    // The start and stop flags are reset before any worker starts, so new workers
                    // do not see a leftover stop request.
                    isStart = true;
                    NeedToPop = false;//指上级线程对下级线程的停止指令
                    Poped = false;// 指下级对上级的确认指令
                    // Only slots whose thread has stopped, aborted or never started get a new
                    // background thread; running workers are left alone and pick up the new queue
                    // entry themselves.
                    for (int J = 0; J < number; J++) {
                        if (thread[J].ThreadState == ThreadState.Stopped || thread[J].ThreadState == ThreadState.Aborted || thread[J].ThreadState == ThreadState.Unstarted) {
                            thread[J] = new Thread(WorkThread);
                            thread[J].IsBackground = true;
                            thread[J].Start(J);
                        }
                    }
                    if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0)) {
                        ucAnimation_StartConvert1.Visible = true;
                    }
                    else {
                        ucAnimation_StartConvert1.Visible = false;
                    }
                    // Starting a row hides the inline page-range editor.
                    pltext.Visible = false;
                }
            }
        }
        #endregion

        #region 4大功能区域

        /// <summary>
        ///  转换启动
        /// </summary>
        private void startConversion() {
            // An empty list disables the clear-list controls and hides the animation through
            // SetThreeButtonValidate(false).
            if (lviewFile.Items.Count < 1) {
                SetThreeButtonValidate(false);
                return;
            }
            while (true) {
                if (loadComplete) {
                    break;
                }
                Thread.Sleep(500);
            }
            string strMSG = string.Empty;
            // An empty output folder shows MSG_15 and starts nothing.
            if (outFolder.Length < 1) {
                strMSG = GetINI.Language_Load(iniLanguage, this.Name, "MSG_15");

                MessageBox.Show(strMSG);
            }
            else if (lviewFile.Items.Count < 1) {
                strMSG = GetINI.Language_Load(iniLanguage, this.Name, "MSG_16");

                MessageBox.Show(strMSG);
            }
            else {

                // The zip format needs at least two PDF rows; GetPdfFile_Count may also remove
                // non-PDF and finished rows.
                if (format == Fconstant.FORMAT.PDFToWordZip && !GetPdfFile_Count(2, true)) {
                    return;
                }

                if (lviewFile.Items.Count > 0) {
                    // Paused rows are set back to Start so their workers continue.
                    foreach (ListViewItem item in lviewFile.Items) {
                        ItemInfomation itemInfo = (ItemInfomation)item.Tag;
                        if (itemInfo.Status == StatusType.Pause) {
                            itemInfo.Status = StatusType.Start;
                        }
                    }

                    // If every row is already Done, MSG_18 is shown and nothing is queued.
                    bool hasUnfinished = false;
                    foreach (ListViewItem item in lviewFile.Items) {
                        ItemInfomation itemInfo = (ItemInfomation)item.Tag;
                        if (itemInfo.Status != StatusType.Done) {
                            hasUnfinished = true;                          
                            break;
                        }
                    }
                    if (!hasUnfinished) {
                        if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0)) {
                            ucAnimation_StartConvert1.Visible = true;
                        }
                        else {
                            ucAnimation_StartConvert1.Visible = false;
                        }
                        strMSG = GetINI.Language_Load(iniLanguage, this.Name, "MSG_18");

                        MessageBox.Show(strMSG);
                        return;
                    }
                }
                isStart = true;
                pltext.Visible = false;
                // Merge formats queue only the first row, since one item stands for the whole
                // batch; other formats queue each untouched row. Example: rows at 0/Ready,
                // 40/Start, 0/Ready queue the first and third.
                if ((format == Fconstant.FORMAT.OfficeToImg && rbtnMergeY.Checked) || format == Fconstant.FORMAT.PDFToWordZip) {
                    ItemInfomation itemInfo = (ItemInfomation)lviewFile.Items[0].Tag;
                    if (itemInfo.PersentValue == 0 && itemInfo.Status == StatusType.Ready) {
                        fileQueue.Enqueue(lviewFile.Items[0]);
                    }
                }
                else {

                    for (int i = 0; i < lviewFile.Items.Count; i++) {
                        ItemInfomation itemInfo = (ItemInfomation)lviewFile.Items[i].Tag;
                        if (itemInfo.PersentValue == 0 && itemInfo.Status == StatusType.Ready) {
                            fileQueue.Enqueue(lviewFile.Items[i]);
                        }
                    }
                }
                int number = cpuNumber;
                while (true) {
                    if (loadComplete) {
                        break;
                    }
                    Thread.Sleep(500);
                }
                // For each slot the loop waits until thread[J] is set, with the catch covering an
                // array that is still null, then restarts the slot if its thread is not running.
                for (int J = 0; J < number; J++) {
                    while (true) {
                        try {
                            if (thread[J] != null) {
                                break;
                            }
                            Thread.Sleep(500);
                        } catch {
                            Thread.Sleep(500);
                        }
                    }
                    if ((thread[J].ThreadState == ThreadState.Stopped || thread[J].ThreadState == ThreadState.Aborted || thread[J].ThreadState == ThreadState.Unstarted)) {
                        thread[J] = new Thread(WorkThread);
                        thread[J].IsBackground = true;
                        thread[J].Start(J);
                    }
                }
                ucAnimation_StartConvert1.Visible = true;
                // hasWhile is cleared so the delete handler may refill the slots later.
                hasWhile = false;
            }
        }

        #endregion

        #region //修改单元格内容 区域
        /// <summary>
        /// ListView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lviewFile_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // Repositions the editor only after a left click on the page column has set
            // selectItem, and only for a Ready row. pltext is placed over column 3 of the selected
            // row in form coordinates. Clearing selectItem keeps later selection changes from
            // moving it again.
            lviewFile.MultiSelect = true;//允许选中多行 
            if (this.lviewFile.SelectedItems.Count > 0 && this.selectItem) {
                int index = this.lviewFile.SelectedItems[0].Index;
                ItemInfomation iteminfo = (ItemInfomation)lviewFile.Items[index].Tag;
                if (iteminfo != null && iteminfo.Status != StatusType.Ready)//只有就绪状态下可以更改范围
                {
                    return;
                }
                pltext.Location = new Point(this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Left + this.lviewFile.Location.X, this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Top + this.lviewFile.Location.Y + 2);
                pltext.Width = this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Width;
                // The tooltip shows empty text for 500 ms at the list's top-left corner.
                tlTipPage.Show(string.Empty, this.lviewFile, new Point(0, 0),500);
                pltext.Visible = true;
                this.selectItem = false;//选中项 优化界面操作
            } else {
                this.pltext.Visible = false;
            }
        }

        private void lviewFile_MouseClick(object sender, MouseEventArgs e) {
            /// 右键菜单操作 需要逻辑
            if ((e.Button == MouseButtons.Right) && this.lviewFile.SelectedItems.Count > 0 && lviewFile.SelectedItems[0].Index >= 0) {
                ItemInfomation iteminfo = (ItemInfomation)lviewFile.SelectedItems[0].Tag;
                string strKey = Name;
                tsmiStart.Visible = true;
                contextMenuStrip1.Show(lviewFile, e.Location); ///显示右键菜单
                if (!Program.appIsReg) {
                    tsmiPageSet.Enabled = false;
                    tsmiAddWater.Enabled = false;
                } else {
                    tsmiPageSet.Enabled = true;
                    tsmiAddWater.Enabled = true;
                }

                if (lviewFile.IsAllFinished) {
                    tsmiClear.Enabled = true;
                } else {
                    tsmiClear.Enabled = false;
                }
                // Any row that is not Ready disables every per-row action.
                if (iteminfo.Status != StatusType.Ready) {
                    tsmiStart.Enabled = false;
                    tsmiPageSet.Enabled = false;
                    tsmiAddWater.Enabled = false;
                    tsmiPicFormat.Enabled = false;
                    tsmiConvertTo.Enabled = false;
                } else if (iteminfo.Status == StatusType.Ready) {
                    tsmiStart.Enabled = true;
                    // RightMenu_ConvertTo receives the row's extension in lower case to set the
                    // convert-to entries.
                    RightMenu_ConvertTo(System.IO.Path.GetExtension(iteminfo.FileFullPath).ToLower()); ///右键菜单状态判断
                    if (format == Fconstant.FORMAT.PDFToPng || format == Fconstant.FORMAT.PDFToJpg)
                    {
                        tsmiPicFormat.Enabled = true;
                        tsmiPicFormat.Visible = true;
                    } else {
                        tsmiPicFormat.Enabled = false;
                        tsmiPicFormat.Visible = false;
                    }
                    // The page-set caption switches to the Text2 key for the zip format.
                    tsmiPageSet.Text = GetINI.Language_Load(iniLanguage, strKey, "tsmiPageSet.Text1");
                    if (format == Fconstant.FORMAT.PDFToWordZip) {
                        tsmiPageSet.Text = GetINI.Language_Load(iniLanguage, strKey, "tsmiPageSet.Text2");
                    }

                    // With registration, page setting stays enabled only for the listed formats;
                    // for any other format it is disabled.
                    if (Program.appIsReg && !(format == Fconstant.FORMAT.FOfficeEncry || format == Fconstant.FORMAT.FPSMERGE || format == Fconstant.FORMAT.FPDFTOWORD || format == Fconstant.FORMAT.FPDFTOEXCEL || format == Fconstant.FORMAT.FPDFTOPPT || format == Fconstant.FORMAT.FPDFTOTXT || format == Fconstant.FORMAT.FPDFTOHTML || format == Fconstant.FORMAT.FPDFTOIMAGE || format == Fconstant.FORMAT.FPDFADDIMAGE || format == Fconstant.FORMAT.FPDFWTERMARK || format == Fconstant.FORMAT.FPDFKQMARK || format == Fconstant.FORMAT.FPDFTOCELLIDX)) {
                        tsmiPageSet.Enabled = false;
                    }
                    // Watermarking is enabled only with registration and one of the listed
                    // formats.
                    if (Program.appIsReg && (format == Fconstant.FORMAT.FTEXTMERGE || format == Fconstant.FORMAT.FPDFADDIMAGE || format == Fconstant.FORMAT.FPDFWTERMARK || format == Fconstant.FORMAT.FPDFKQMARK || format == Fconstant.FORMAT.FPDFWTERMARKCHINESE)) {
                        tsmiAddWater.Enabled = true;
                    } else {
                        tsmiAddWater.Enabled = false;
                    }

                }

            } else {
                // Any other click clears the list's ContextMenuStrip property.
                this.lviewFile.ContextMenuStrip = null;
            }
            this.selectItem = false;//选中项 优化界面操作

            // A left click opens the inline page-range editor, except for the formats listed here;
            // only Ready rows can be edited.
            if ((e.Button == MouseButtons.Left) && lviewFile.SelectedItems.Count > 0 && format != Fconstant.FORMAT.OfficeToImg && format != Fconstant.FORMAT.PdfToMarkdown && format != Fconstant.FORMAT.MarkdownToPdf && format != Fconstant.FORMAT.PDFToCHMOnLine && format != Fconstant.FORMAT.PDFToCHMByAPI) {
                int index = this.lviewFile.SelectedItems[0].Index;
                ItemInfomation iteminfo = (ItemInfomation)lviewFile.Items[index].Tag;
                if (iteminfo != null && iteminfo.Status != StatusType.Ready)//只有就绪状态下可以更改范围
                {
                    return;
                }
                // The editor opens only when the click falls inside column 3 of the row. It loads
                // the saved range unless the cell shows the MSG_04 text, records m_EditIndex and
                // sets selectItem so the selection handler follows.
                if (lviewFile.Items[index].SubItems[3].Bounds.Contains(e.X, e.Y)) {
                    pltext.Location = new Point(this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Left + this.lviewFile.Location.X, this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Top + this.lviewFile.Location.Y + 2);
                    pltext.Width = this.lviewFile.SelectedItems[0].SubItems[3].Bounds.Width;
                    uctblPage.BackColor = Color.FromArgb(238, 238, 238);
                    pltext.BackColor = Color.FromArgb(238, 238, 238);
                    pltext.Visible = true;
                    if (this.lviewFile.SelectedItems[0].SubItems[3].Text != GetINI.Language_Load(iniLanguage, this.Name, "MSG_04")) {
                        uctblPage.Text = ((ItemInfomation)this.lviewFile.SelectedItems[0].Tag).pageRangeSave;
                    } else {
                        uctblPage.Text = string.Empty;
                    }
                    this.m_EditIndex = lviewFile.SelectedItems[0].Index;//当前需要修改的项目
                    this.selectItem = true;//选中项 优化界面操作
                    return;
                } else {
                    pltext.Visible = false;
                }
            }
            // Any other click ends an edit that has text. A click on the edited row normalises the
            // range with line breaks removed and shows the result through GetFirstString with 10;
            // a click elsewhere discards the text.
            if (!string.IsNullOrEmpty(uctblPage.Text) && uctblPage.Text.Length > 0)//完成编辑  单击其他区域 操作
            {
                if (lviewFile.SelectedItems.Count > 0 && lviewFile.SelectedItems[0].Index == this.m_EditIndex)//框外单击非编辑区域
                {
                    string rangeResult = Fpagenum.strMergeNum(uctblPage.Text.Replace("\r\n", string.Empty), true);
                    if (rangeResult.Length > 0) {
                        lviewFile.SelectedItems[0].SubItems[3].Text = pubMethod.GetFirstString(rangeResult, 10);
                    }
                    uctblPage.Text = string.Empty;
                } else {
                    uctblPage.Text = string.Empty;
                }
            }
        }

        #endregion
    }
}
