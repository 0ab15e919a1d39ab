/*
 * Runs the file-conversion work for the main form and the list handling around it. Worker threads
 * each poll the shared fileQueue under a lock, check that the dequeued file exists, can be opened
 * and has an extension that fits the chosen format, then build a Convert for it, call SaveConvert
 * and refresh the clear-list controls and busy animation. Drag-drop and folder scanning add
 * entries to lviewFile and to the diclst path dictionary, and a background thread fills in page
 * counts afterwards. Registration prompts are posted through syncContext and shown at most once,
 * guarded by the shared flags isStart, NeedToPop and Poped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using System.IO;

using System.Data;

using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using Convert = PDFConvert.bllConvert.Convert;
using PDFConvert.bllSkinForm;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;

using System.Threading;
using System.Net;

using System.Management;//获取计算机信息


namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : PDFConvert.bllSkinForm.SkinWin7
    {
        /// <summary>
        /// Joins the MAC address and CPU string with "|" and hashes them. It then sends one GET
        /// through WebClient.DownloadData to a URL built from Program's version, machine code and
        /// setup name, and starts DownloadFile_Quiet on a new thread.
        /// </summary>
        private void statisticsPost()
        {
            string msg = pubMethod.macAddress() + "|" + pubMethod.cpuSeries();
            string machineCode = msg.GetHashCode().ToString();
            WebClient postClient = new WebClient();
            // The URL segments are joined with "/" in this order: current version, then machine
            // code, then setup name.
            string strPost = "http://update.example/pdf/update/ver2/pdfconverter/" + Program.httpVersionCurrent + "/" + Program.httpMachineCode + "/" + Program.setupName;
            try
            {
                // DownloadData blocks until the server answers or the request fails. Any failure
                // is swallowed, so the send is best effort and the quiet download below still
                // starts.
                postClient.DownloadData(strPost);
            }
            catch { }

            // IsBackground is not set, so this is a foreground thread. A foreground thread can
            // keep the process alive until DownloadFile_Quiet returns.
            Thread updateThread = new Thread(new ThreadStart(DownloadFile_Quiet));
            updateThread.Start();
        }

        /// <summary>
        /// Reads key SetupName from section Install of Set.ini in the startup folder. When the
        /// value is empty it returns a fixed Chinese text saying Set.ini was not found, so callers
        /// always get a non-empty string.
        /// </summary>
        private string setupNameGet()
        {
            IniFile ini = new IniFile(Application.StartupPath + "\\Set.ini");
            string str_setupName = ini.IniReadValue("Install", "SetupName", "", "utf-8", 1024);

            string result; if (!string.IsNullOrEmpty(str_setupName))
            {
                result = str_setupName;
            }
            else
            {
                result = "没有发现Set.ini";
            }
            return result;
        }

        #region 工作线程
        /// <summary>
        /// Body of one worker thread; pram carries the thread's numeric id. Each pass dequeues at
        /// most one item, processes it, refreshes the buttons, then sleeps 500 ms. Several passes
        /// end early through continue, and those skip both the refresh and the sleep.
        /// </summary>
        private void WorkThread(object pram)
        {
            // Any exception that escapes the loop lands in the outer empty catch and ends this
            // worker for good.
            try
            {
                int thID = System.Convert.ToInt32(pram);
                ListViewItem item = null;
                ItemInfomation file;
                while (true)
                {
                    // isClose is checked only at the top of a pass, so a thread busy with a
                    // conversion stops on its next pass.
                    if (isClose) break;

                    // Several worker threads share fileQueue, so the Count test and Dequeue sit
                    // inside one lock. This means no item is handed to two threads.
                    lock (fileQueue)
                    {
                        item = null;
                        if (null != fileQueue && fileQueue.Count > 0)
                        {
                            item = fileQueue.Dequeue();
                        }
                    }

                    if (null != item)
                    {
                        // The list item's Tag holds its ItemInfomation. Items already marked Done
                        // are dequeued and dropped without any work.
                        file = (ItemInfomation)item.Tag;
                        if (null != item
                             && file.Status != StatusType.Done)
                        {
                            String inPath = file.FileFullPath;
                            String nameWithoutExt = Path.GetFileNameWithoutExtension(inPath);
                            // Builds the source path without its extension; for example
                            // "C:\docs\a.pdf" gives nameWithoutExt "a" and pathWithoutExt
                            // "C:\docs\a".
                            String pathWithoutExt = Path.GetDirectoryName(inPath) + "\\" + nameWithoutExt;
                            // When the source has vanished, the item is marked Done at 100%,
                            // removed from the list and reported with message MSG_20.
                            if (!File.Exists(inPath))
                            {
                                string mssExist_hint = GetINI.Language_Load(iniLanguage, this.Name, "MSG_20");
                                MessageBox.Show(mssExist_hint);
                                file.Status = StatusType.Done;
                                file.PersentValue = 100;
                                lviewFile.RemoveFile(item.Index);
                                // In merge mode the clear-list controls are handled instead by
                                // buttonEnabled at the end of each pass.
                                if (FuncName != "lblPSmerge")
                                {
                                    // Clearing the list is offered only when items remain and
                                    // every one is finished or none is converting.
                                    if (lviewFile.Items.Count > 0 && (lviewFile.IsAllFinished || lviewFile.IsNoneConversion))
                                    {
                                        picClearList.Enabled = true;
                                        picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
                                        lblClearListTxt.Enabled = true;
                                        ucAnimation_StartConvert1.Visible = false;
                                    }
                                    else
                                    {
                                        pnlClearList.Enabled = false;
                                        lblClearListTxt.Enabled = false;
                                        // The busy animation stays on while items remain, unless
                                        // all are finished and the queue is empty.
                                        if (lviewFile.Items.Count > 0 && !(lviewFile.IsAllFinished && fileQueue.Count == 0))
                                        {
                                            ucAnimation_StartConvert1.Visible = true;
                                        }
                                        else
                                        {
                                            ucAnimation_StartConvert1.Visible = false;
                                        }
                                    }
                                }
                                if (lviewFile.Items.Count == 0)
                                {
                                    picConvertstep.Visible = true;
                                }
                                // Restarts the loop at once without the 500 ms sleep, so the next
                                // queued item is taken straight away.
                                continue;
                            }
                            //1.测试文件是否可以打开
                            try
                            {
                                // Opening the file for read and closing it at once tests whether
                                // it can be read, for example when another program has it locked.
                                // On failure the item goes back to Ready at 0% and is not
                                // re-queued by this method.
                                FileStream fs = new FileStream(inPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                                fs.Close();
                                fs.Dispose();
                            }
                            catch
                            {
                                string tit_hint = GetINI.Language_Load(iniLanguage, "Convert.cs", "MSG_01");
                                string mssOpen_hint = GetINI.Language_Load(iniLanguage, "Convert.cs", "MSG_15");
                                mssOpen_hint = GetINI.strReplace(mssOpen_hint, "$S", Path.GetFileName(inPath));
                                MessageBox.Show(mssOpen_hint, tit_hint, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                file.PersentValue = 0;
                                file.Status = StatusType.Ready;
                                lviewFile.SetStausPV(item.Index, 0);
                                continue;
                            }

                            // In merge mode the item is skipped unless GetPdfFile_Count(2, false)
                            // returns true.
                            if (FuncName == "lblPSmerge" && !GetPdfFile_Count(2, false))
                            {
                                continue;
                            }

                            string convertFormat = file.ConvertFormat;
                            // An item with no ConvertFormat of its own is checked against the
                            // form-wide format. Otherwise its extension is checked against
                            // rowConvertFormats looked up by the item's key. A mismatch resets the
                            // item to Ready at 0% and skips it.
                            bool errorOccur = (string.IsNullOrEmpty(convertFormat)) ? (!Fconstant.ChekFileExt(Path.GetExtension(file.FileFullPath).ToLower(), format)) :
                            (!Fconstant.ChekFileExt(Path.GetExtension(file.FileFullPath).ToLower(), rowConvertFormats[convertFormat]));
                            if (errorOccur)
                            {
                                file.PersentValue = 0;
                                file.Status = StatusType.Ready;
                                lviewFile.SetStausPV(item.Index, 0);
                                if (fileQueue == null || fileQueue.Count < 1)
                                {
                                    ucAnimation_StartConvert1.Visible = false;
                                }
                                continue;
                            }

                            // Only Ready moves to Start here; any other status, such as a partly
                            // run item, is kept.
                            if (file.Status == StatusType.Ready)//initializaiton
                                file.Status = StatusType.Start;

                            string sfilepath = string.Empty;
                            // With "rbtnDirectoryO" selected the output base sits beside the
                            // source; otherwise it goes under outFolder. In both cases the name
                            // has no extension, since Convert receives only a base path.
                            if (outFolderSelect == "rbtnDirectoryO")
                            {
                                sfilepath = pathWithoutExt;
                            }
                            else
                            {
                                sfilepath = outFolder + "\\" + nameWithoutExt;
                            }
                            // Collapses doubled separators; for example outFolder "D:\out\" gives
                            // "D:\out\\a", which becomes "D:\out\a".
                            if (sfilepath.Contains("\\\\")) sfilepath = sfilepath.Replace("\\\\", "\\");
                            ucAnimation_StartConvert1.Visible = true;

                            Convert conInfo;
                            //2.6功能一不用选择格式
                            if (string.IsNullOrEmpty(convertFormat))
                            {
                                // No per-item format, so the form-wide format decides the
                                // conversion target.
                                conInfo = new Convert(file.FileFullPath, sfilepath, format, this);//创建实例
                            }
                            else
                            {
                                conInfo = new Convert(file.FileFullPath, sfilepath, rowConvertFormats[convertFormat], this);//创建实例
                            }

                            // Errors raised by the converter are shown to the user through
                            // ins_ErrorMessageEvent.
                            conInfo.ErrorMessageEvent += new ErrorMessageHandler(ins_ErrorMessageEvent);

                            try
                            {
                                // Shows 5% to mark the item as started. A failure here, such as
                                // the item having been removed, is ignored.
                                lviewFile.SetStausPV(item.Index, 5);
                            }
                            catch
                            {
                            }

                            file.FileFullConvertPath = inPath;
                            item.Tag = file;
                            // Maps the input path to the worker id. The first thread to record a
                            // path keeps it, and later entries for the same path are not
                            // overwritten.
                            if (!dicThreadManagement.ContainsKey(inPath))
                            {
                                dicThreadManagement.Add(inPath, thID);
                            }

                            // When the converter reports it cannot work, the path is dropped from
                            // diclst and the row from the list. A message follows unless
                            // CloseDirect is set, and OtherMessage takes priority over MSG_21.
                            if (!conInfo.Can_work())
                            {
                                if (diclst.ContainsKey(inPath))
                                {
                                    diclst.Remove(inPath);
                                }

                                // Takes the file name after the last backslash; for
                                // "C:\docs\a.pdf" the index is 7 and Substring(8, 13 - 7 - 1)
                                // gives "a.pdf".
                                int index = inPath.LastIndexOf(@"\");//path还未改写经conInfo对象调整
                                string fileName = inPath.Substring(index + 1, inPath.Length - index - 1);
                                lviewFile.RemoveFile(item.Index);
                                // The row is gone, so item is cleared to stop later use of the
                                // stale reference in this pass.
                                item = null;

                                if (lviewFile.Items.Count == 0)
                                {
                                    picConvertstep.Visible = true;
                                }

                                if (!conInfo.CloseDirect)
                                {
                                    if (conInfo.OtherMessage != "")
                                    {
                                        MessageBox.Show(conInfo.OtherMessage);
                                    }
                                    else
                                    {
                                        string mesBox = GetINI.Language_Load(iniLanguage, this.Name, "MSG_21");
                                        mesBox = GetINI.strReplace(mesBox, "$S", fileName);
                                        MessageBox.Show(mesBox);
                                    }
                                }
                            }
                            else
                            {
                                if (lviewFile.Items.Count > 0 && !((lviewFile.IsAllFinished && lviewFile.IsNoneConversion) && fileQueue.Count == 0))
                                {
                                    ucAnimation_StartConvert1.Visible = true;
                                }
                                else
                                {
                                    ucAnimation_StartConvert1.Visible = false;
                                }
                                // Receives the form, the lowercased source extension and the list
                                // row, so it can report progress on that row.
                                conInfo.SaveConvert(this, Path.GetExtension(file.FileFullPath).ToLower(), item);
                                if (lviewFile.Items.Count > 0 && !(lviewFile.IsAllFinished && fileQueue.Count == 0))
                                {
                                    ucAnimation_StartConvert1.Visible = true;
                                }
                                else
                                {
                                    ucAnimation_StartConvert1.Visible = false;
                                }
                            }
                            // Close runs on both branches, whether or not the conversion was
                            // attempted.
                            conInfo.Close();

                            // The first processed item after a start triggers one PopReg call and
                            // clears isStart.
                            if (isStart)
                            {
                                PopReg();
                                isStart = false;
                            }
                            // Once a converter reports it can work, NeedToPop becomes true, and
                            // PopReg is then called after every later item. RegTigs's Poped flag
                            // keeps the prompt from showing more than once.
                            if (isStart || !NeedToPop)
                            {
                                if (conInfo.Can_work())
                                {
                                    NeedToPop = true;
                                }
                                isStart = false;
                            }
                            if (lviewFile.Items.Count > 0 && !(lviewFile.IsAllFinished && fileQueue.Count == 0))
                            {
                                ucAnimation_StartConvert1.Visible = true;
                            }
                            else
                            {
                                ucAnimation_StartConvert1.Visible = false;
                            }
                            if (NeedToPop)
                            {
                                PopReg();
                            }
                        }
                    }
                    // End-of-pass refresh, except in merge mode: the clear-list group is enabled
                    // only when all items are finished. When nothing is converting but some items
                    // are unfinished, the group stays disabled. Control exceptions are swallowed.
                    try
                    {
                        if (FuncName != "lblPSmerge")
                        {
                            if ((lviewFile.IsAllFinished || lviewFile.IsNoneConversion) && lviewFile.Items.Count > 0)
                            {
                                ucAnimation_StartConvert1.Visible = false;
                                if (lviewFile.IsAllFinished)
                                {
                                    picClearList.Enabled = true;
                                    picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");

                                    pnlClearList.Enabled = true;
                                    lblClearListTxt.Enabled = true;
                                }
                                else //没全部转换也不让清空列表
                                {
                                    picClearList.Enabled = false;
                                    pnlClearList.Enabled = false;
                                    lblClearListTxt.Enabled = false;
                                }
                            }
                            else
                            {
                                if (lblClearListTxt.Enabled) lblClearListTxt.Enabled = false;
                                picClearList.Enabled = false;
                                pnlClearList.Enabled = false;
                            }
                        }
                    }
                    catch
                    {
                    }

                    //进入MERGEPDF界面下除“合并按钮”外一律不许按
                    if (FuncName == "lblPSmerge")
                    {
                        // In merge mode the add-file, add-folder and clear buttons are locked once
                        // the list has started.
                        if (!lviewFile.IsHasListStart)
                        {
                            buttonEnabled(true);
                        }
                        else
                        {
                            buttonEnabled(false);
                        }
                    }

                    // Poll interval: an idle worker checks the queue twice a second.
                    Thread.Sleep(500);
                }
            }
            catch
            { }

        }
        #endregion 工作线程

        #region 当三个按钮都乖了状态时，将其恢复可用
        /// <summary>
        /// 当三个按钮都乖了状态时，将其恢复可用
        /// </summary>
        /// <param name="ifEnabled"></param>
        private void buttonEnabled(bool ifEnabled)
        {
            // Switches the add-file, add-folder and clear-list groups together. Only enabling
            // restores the clear-list image; disabling leaves the current image in place.
            pnlAddFile.Enabled = ifEnabled;
            picpnlAddFile.Enabled = ifEnabled;
            lblpnlAddFile.Enabled = ifEnabled;
            lblAddFile_2.Enabled = ifEnabled;

            pnlAddFolder.Enabled = ifEnabled;
            picpnlAddFolder.Enabled = ifEnabled;
            lblpnlAddFolder.Enabled = ifEnabled;
            lblAddFolder_2.Enabled = ifEnabled;

            picClearList.Enabled = ifEnabled;
            pnlClearList.Enabled = ifEnabled;
            lblClearListTxt.Enabled = ifEnabled;
            if (ifEnabled)
            {
                picClearList.BackgroundImage = Image.FromFile(spathicon + "clearlist01.png");
            }
        }
        #endregion

        #region 弹出注册框
        public void PopReg()//外调从起始界面的start按钮
        {
            // Does nothing when registered. Otherwise it posts RegTigs to syncContext and returns
            // at once, so the dialog runs on the context's thread, not on the caller's worker
            // thread.
            if (!Program.appIsReg)
            {
                //要跨线程必须以M:System.Threading.SynchronizationContext为滥觞使用
                syncContext.Post(new SendOrPostCallback(RegTigs), null);// (null as object)
            }
        }

        private void RegTigs(object obj)
        {
            // Shows only after the whole list is finished. Poped is set before the dialog opens,
            // so repeated posts show it once, and nothing here clears the flag again.
            if (lviewFile.IsAllFinished && !Poped)
            {
                Poped = true;
                frmRegTips oFrm = new frmRegTips();
                oFrm.StartPosition = FormStartPosition.CenterParent;
                DialogResult ret = oFrm.ShowDialog();

                // OK on the tip form opens the registration dialog. If that also returns OK,
                // reg.Is_Reg decides Program.appIsReg. Cancelling at either step leaves the flag
                // unchanged.
                if (ret == DialogResult.OK)
                {
                    frmRegDlg rFrm = new frmRegDlg();
                    rFrm.StartPosition = FormStartPosition.CenterParent;
                    rFrm.ShowDialog(this);
                    if (rFrm.DialogResult == DialogResult.OK)
                    {
                         
                        reg objreg = new reg();
                        if (objreg.Is_Reg())
                        {
                            Program.appIsReg = true;
                        }
                        else
                        {
                            Program.appIsReg = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当合并按钮执行完时弹出（reg merge）
        /// </summary>
        private void RegMerge()
        {
            // The same two-step registration flow follows the merge tip form, but without the
            // Poped or finished-list guard, and it runs on the calling thread.
            frmRegMerge set = new frmRegMerge();
            set.StartPosition = FormStartPosition.CenterParent;
            DialogResult ret = set.ShowDialog();

            if (ret == DialogResult.OK)
            {
                frmRegDlg rFrm = new frmRegDlg();
                rFrm.StartPosition = FormStartPosition.CenterParent;
                rFrm.ShowDialog(this);
                if (rFrm.DialogResult == DialogResult.OK)
                {
                    reg objreg = new reg();
                    if (objreg.Is_Reg())
                    {
                        Program.appIsReg = true;
                    }
                    else
                    {
                        Program.appIsReg = false;
                    }
                }
            }
        }
        #endregion 弹出注册框

        #region 校验单个或整个列表
        //功能1 lblFunc
        /// <summary>
        /// 校验单个或整个列表
        /// </summary>
        /// <param name="index">==-1则检验整个列表 is match check whole the list</param>
        /// <returns></returns>
        private bool VerifyList(int index = -1)
        {
            // With index -1, every row whose file is missing is removed with a message naming the
            // path, and false is returned. With any other index, that single row's extension is
            // checked against format.
            bool hasMismatch = false;
            if (index == -1)
            {
                // hasMismatch is never set in this branch, so whole-list checks always return
                // false.
                foreach (ListViewItem item in lviewFile.Items)
                {
                    string inputPath = ((ItemInfomation)item.Tag).FileFullPath;
                    if (!File.Exists(inputPath))
                    {
                        string tit_hint = GetINI.Language_Load(iniLanguage, this.Name, "MSG_19");
                        System.Windows.Forms.MessageBox.Show(inputPath + "\r\n\r\n" + tit_hint);

                        diclst.Remove(((ItemInfomation)item.Tag).FileFullPath);
                        item.Remove();
                    }
                }
            }
            else
            {
                if (lviewFile.Items.Count > 0)
                {
                    // Reads the path from the row's second column and uppercases its extension
                    // before matching. A mismatch shows MSG_10 with the task name, drops the path
                    // from diclst, removes the row and returns true. The index must be valid
                    // whenever the list is not empty.
                    string currFilePath = lviewFile.Items[index].SubItems[1].Text;
                    if (!Fconstant.IsMatched(Path.GetExtension(currFilePath).ToUpper(), format))
                    {
                        if (!hasMismatch)
                        {
                            string tit = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                            string mssg2 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_10");
                            mssg2 = GetINI.strReplace(mssg2, "$S", GetTaskName());
                            MessageBox.Show(mssg2, tit, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            hasMismatch = true;
                        }

                        diclst.Remove(((ItemInfomation)lviewFile.Items[index].Tag).FileFullPath);

                        lviewFile.RemoveFile(index);
                    }
                }
            }

            // An emptied list brings back the hint picture and disables every clear-list control.
            if (lviewFile.Items.Count == 0)
            {
                picConvertstep.Visible = true;
                pnlClearList.Enabled = false;
                picClearList.Enabled = false;
                lblClearListTxt.Enabled = false;
            }

            return hasMismatch;
        }
        #endregion

        #region 错误处理
        private void ins_ErrorMessageEvent(object sender, ErrorMessageArgs args)
        {
            // Shows the converter's error text as a plain message box on the thread that raised
            // the event.
            MessageBox.Show(args.message);
        }

        //获取功能名称
        /// <summary>
        /// 获取功能名称
        /// </summary>
        /// <returns></returns>
        private string GetTaskName()
        {
            // Loads nine localized function labels. Fconstant.GetFunFileExt then picks the one
            // that fits the current format, for use in the mismatch message.
            string pdf = GetINI.Language_Load(iniLanguage, this.Name, "MSG_11");
            string image = GetINI.Language_Load(iniLanguage, this.Name, "MSG_12");
            string word = GetINI.Language_Load(iniLanguage, this.Name, "MSG_13");
            string excel = GetINI.Language_Load(iniLanguage, this.Name, "MSG_14");
            string ppt = GetINI.Language_Load(iniLanguage, this.Name, "MSG_25");
            //2012/10/10 19:20:03 笔记V2.5:任务三
            string ebook = GetINI.Language_Load(iniLanguage, this.Name, "MSG_32");
            string caj = GetINI.Language_Load(iniLanguage, this.Name, "MSG_33");
            string txt = GetINI.Language_Load(iniLanguage, this.Name, "MSG_34");
            string html = GetINI.Language_Load(iniLanguage, this.Name, "MSG_35");

            return Fconstant.GetFunFileExt(format, pdf, image, word, excel, ppt, ebook, caj, txt, html);
        }
        #endregion

        #region 文件列表相关处理
        private void lviewFile_DragDrop(object sender, DragEventArgs e)
        {
            // Drops are ignored in merge mode once the list has started. Otherwise the hint
            // picture is hidden and the three buttons follow IsAllFinished, with clear-list
            // disabled while work is unfinished.
            if (!(FuncName == "lblPSmerge" && lviewFile.IsHasListStart))//转换时，只能放+-，不能拖入
            {
                /*==============================================
                    下面是功能的最核心功能：拖放列表处理部分
                 *===============================================*/
                if (picConvertstep.Visible)
                {
                    picConvertstep.Visible = false;
                }

                if (lviewFile.IsAllFinished)
                {
                    SetThreeButtonValidate(true);
                }
                else
                {
                    SetThreeButtonValidate(false);
                }

                if (!lviewFile.IsAllFinished)
                {
                    picClearList.Enabled = false;
                    pnlClearList.Enabled = false;
                    lblClearListTxt.Enabled = false;
                }

                // These flags limit each drop to one duplicate message and one mismatch message.
                // For example, dropping three files that are already listed shows MSG_03 once.
                bool isPrompt = true;
                bool isMismatchPrompted = false;
                #region  DragDrop
                if ((string[])e.Data.GetData(DataFormats.FileDrop) != null)
                {
                    string[] arrPath = (string[])e.Data.GetData(DataFormats.FileDrop);

                    for (int i = 0; i < arrPath.Length; i++)
                    {
                        string FN = arrPath[i];
                        String exName = Path.GetExtension(FN).ToUpper();
                        // Entries with an extension are matched against format; an entry with no
                        // extension that is an existing directory is scanned by GetFolder. An
                        // extensionless plain file is ignored, and a folder whose name contains a
                        // dot is treated as a file.
                        if (exName.Length > 0)
                        {
                            if (Fconstant.IsMatched(exName, format))
                            {
                                #region a文件

                                #region 文件列表检查处理
                                if (diclst.ContainsKey(FN))
                                {
                                    string tit = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                                    string mssg = string.Empty;

                                    // MSG_02 names the file only when exactly one path was
                                    // dropped; multi-path drops get the generic MSG_03.
                                    if (isPrompt && arrPath.Length == 1)
                                    {
                                        isPrompt = false;
                                        mssg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                                        mssg = GetINI.strReplace(mssg, "$S", Path.GetFileName(FN));
                                        MessageBox.Show(mssg, tit, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (isPrompt && arrPath.Length != 1)
                                    {
                                        isPrompt = false;
                                        mssg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                                        MessageBox.Show(mssg, tit, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    // A new entry starts with an empty page range. The default
                                    // conversion-page text is set before AddFile, and diclst
                                    // records the path with value false.
                                    ItemInfomation info = new ItemInfomation(FN);
                                    info.pageRangeSave = "";

                                    lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                                    lviewFile.AddFile(info);
                                    diclst.Add(FN, false);
                                }
                                #endregion

                                #endregion
                            }
                            else
                            {
                                if (!isMismatchPrompted)
                                {
                                    string tit = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                                    string mssg2 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_10");
                                    mssg2 = GetINI.strReplace(mssg2, "$S", GetTaskName());
                                    MessageBox.Show(mssg2, tit, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    isMismatchPrompted = true;
                                }
                            }
                        }
                        else if (string.IsNullOrEmpty(exName) && Directory.Exists(FN))
                        {
                            #region 是文件夹

                            GetFolder(FN);
                            #endregion
                        }
                    }

                    // After a drop that leaves rows, page counts are filled on a background thread
                    // and the columns are resized. An empty list brings the hint picture back.
                    if (lviewFile.Items.Count > 0)
                    {
                        threadGetPageCount();

                        SetListView_Width();
                    }
                    else
                    {
                        picConvertstep.Visible = true;
                    }
                }
                #endregion

                // Forces the list to repaint after rows were added or removed.
                lviewFile.Invalidate();
            }
        }

        //2012/10/30 20:55:46加笔记V2.6：
        private void lviewFile_DragEnter(object sender, DragEventArgs e)
        {
            // File drops get the Copy effect and hide the hint on entry, with the three buttons
            // set from IsAllFinished. Other data keeps whatever effect the source allows.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;

                if (picConvertstep.Visible)
                {
                    picConvertstep.Visible = false;
                    if (lviewFile.IsAllFinished)
                    {
                        SetThreeButtonValidate(true);
                    }
                    else
                    {
                        SetThreeButtonValidate(false);
                    }
                }
            }
            else
            {
                e.Effect = e.AllowedEffect;
            }
        }
        #endregion

        #region 业务相关处理
        #region 开始转换按钮区
        private void picStartconvert_01_Setting(bool xEnabled)
        {
            // Reloads both start-convert images from spathicon on every call and sets the text
            // colour to white.
            uctlStartconvert_02.BackgroundImage = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01.png");
            uctlStartconvert_02.Image = Image.FromFile(spathicon + "frmMaininfo/icon_startconvert01_add.png");
            uctlStartconvert_02.ForeColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
        }
        #endregion 开始转换按钮区

        //2012/10/30 20:55:52 笔记V2.6：
        private void lviewFile_DragLeave(object sender, EventArgs e)
        {
            // Index -1 hides the insertion mark. When the list is empty, the hint returns and the
            // clear-list group is disabled.
            lviewFile.InsertionMark.Index = -1;

            if (lviewFile.Items.Count < 1)
            {
                picConvertstep.Visible = true;

                pnlClearList.Enabled = false;
                picClearList.Enabled = false;
                lblClearListTxt.Enabled = false;
            }
        }

        //转换格式右键事件
        private void RightMenu_ConvertTo(string strExt)
        {
            // Commas wrap every extension so the IndexOf test below matches whole entries only.
            // For example ",.doc," is found, while ".do" is not. The match is case-sensitive, so
            // ".PDF" is not found.
            string Exts = "," + ".xls" + "," + ".xlsx" + "," + ".html" + "," + ".ppt" + "," + ".pptx" + "," + ".txt" + "," + ".doc" + "," + ".docx" + "," + ".jpg" + "," + ".jpeg" + "," + ".gif" + "," + ".bmp" + "," + ".png" + "," + ".tif" + "," + ".tiff" + "," + ".pdf" + ",";

            // A listed extension shows and enables the convert-to menu. An unlisted one, such as
            // ".htm", hides the whole menu.
            if (Exts.IndexOf("," + strExt + ",") >= 0)
            {
                tsmiConvertTo.Enabled = true;
                tsmiConvertTo.Visible = true;

                tsmiConvertExcel.Enabled = true;
                tsmiConvertHtml.Enabled = true;
                tsmiConvertPpt.Enabled = true;
                tsmiConvertTxt.Enabled = true;
                tsmiConvertWord.Enabled = true;
                tsmiConvertPic.Enabled = true;

                // All targets start enabled and the one matching the source type is turned off;
                // ".pdf" leaves all six enabled.
                switch (strExt)
                {
                    case ".xls":
                    case ".xlsx":
                        tsmiConvertExcel.Enabled = false;
                        break;
                    case ".ppt":
                    case ".pptx":
                        tsmiConvertPpt.Enabled = false;
                        break;
                    case ".txt":
                        tsmiConvertTxt.Enabled = false;
                        break;
                    case ".html":
                        tsmiConvertHtml.Enabled = false;
                        break;
                    case ".doc":
                    case ".docx":
                        tsmiConvertWord.Enabled = false;
                        break;
                    case ".jpeg":
                    case ".tiff":
                    case ".tif":
                    case ".bmp":
                    case ".png":
                    case ".jpg":
                    case ".gif":
                        tsmiConvertPic.Enabled = false;
                        break;
                }
            }
            else
            {
                tsmiConvertTo.Enabled = false;
                tsmiConvertTo.Visible = false;
            }
        }

        /// <summary>
        /// 启动子线程获取listview的第三列信息
        /// </summary>
        private void threadGetPageCount()
        {
            Thread tr = new Thread(new ThreadStart(getPageCount));
            // A background thread does not keep the process alive if the form closes mid-scan.
            tr.IsBackground = true;
            tr.Start();
        }
        /// <summary>
        /// 获取文件总页数
        /// </summary>
        private void getPageCount()
        {
            // Only rows whose third column still shows the localized unknown text are counted. The
            // regex removes every character that is not a digit or dot; for example "12 pages"
            // becomes "12". memoryDispose runs after each file, and any exception ends the scan
            // for the remaining rows.
            string unknow = GetINI.Language_Load(iniLanguage, "ListViewPlus.cs", "MSG_01");
            try
            {
                for (int i = 0; i < lviewFile.Items.Count; i++)
                {
                    if (lviewFile.Items[i].SubItems[2].Text == unknow)
                    {
                        ItemInfomation item = (ItemInfomation)lviewFile.Items[i].Tag;
                        string temp = Fpagenum.filePageCountGet(item.FileFullPath);
                        lviewFile.Items[i].SubItems[2].Text = Regex.Replace(temp,@"[^\d.\d]","");
                        Fconstant.memoryDispose(this);

                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 处理文件夹
        /// </summary>
        private void GetFolder(String filePath)
        {
            // Scans only the folder's top-level files, since GetFiles is called with no search
            // option. Paths containing "$" are skipped, and each added file refreshes the
            // background and enables the three buttons.
            DirectoryInfo dirInfo = new DirectoryInfo(filePath);

            bool isPrompt = true;
            #region DB
            FileInfo[] files = dirInfo.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo file = files[i];
                string exName = file.Extension.ToUpper();
                string FN = string.Empty;
                if (Fconstant.IsMatched(exName, format))
                {
                    FN = file.FullName;
                    #region 文件列表检查处理
                    if (diclst.ContainsKey(FN))
                    {
                        string tit = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");
                        string mssg = string.Empty;
                        // files.Length counts every file in the folder, matching or not. So MSG_02
                        // with a name appears only for a folder holding a single file, and other
                        // duplicates share one MSG_03 per folder.
                        if (isPrompt && files.Length == 1)
                        {
                            isPrompt = false;
                            mssg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");
                            mssg = GetINI.strReplace(mssg, "$S", Path.GetFileName(FN));
                            MessageBox.Show(mssg, "Tips", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (isPrompt && files.Length != 1)
                        {
                            isPrompt = false;
                            mssg = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                            MessageBox.Show(mssg, tit, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        if (!FN.Contains("$"))
                        {
                            ItemInfomation info = new ItemInfomation(FN);
                            info.pageRangeSave = "";

                            lviewFile.ConversionPageDefaultText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_04");
                            lviewFile.AddFile(info);
                            diclst.Add(FN, false);
                            backGroundShowHide();
                            SetThreeButtonValidate(true);
                        }

                    }
                    #endregion
                }
            }
            #endregion
        }
        #endregion

        #region 系统快捷启动区
        /// <summary>
        /// 访问QQ客服
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llbCqq_MouseClick(object sender, MouseEventArgs e)
        {
            // Reacts only to the left button and passes a fixed key to visitHttpAddress.
            if (e.Button == MouseButtons.Left)
            {
                visitHttpAddress("qq");
            }
        }

        /// <summary>
        /// 访问网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llblCwebsite_MouseClick(object sender, MouseEventArgs e)
        {
            // Same as the handler above, with a different fixed key for visitHttpAddress.
            if (e.Button == MouseButtons.Left)
            {
                visitHttpAddress("xunjie");
            }
        }
        #endregion
    }
}
