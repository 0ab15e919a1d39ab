/*
 * Draws the borderless main form's title band and side strips, runs its one-time start-up and
 * switches the navigation panels. MouseMove hit-tests the title buttons and stores the hovered one
 * in acButton, which OnPaint reads to choose normal or hover images. OnPaint in turn stores pReg,
 * pBuy and pMenu, the positions the next MouseMove tests against. onlyRunOnce, guarded by
 * loadStart and loadComplete, loads ini settings into the controls, licenses the Aspose libraries,
 * opens message filters and starts one background worker per usable core. MenuSwitch_Click expands
 * one panel at a time and updates the pointMenu and PointFun markers that OnPaint draws along the
 * left edge.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using PDFConvert.bllSkinForm;
using PDFConvert.WinForm.Properties;

namespace PDFConvert.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {
        #region 窗体移动或改变大小
        /// <summary>
        /// With the left button held, mouse capture is released and a message is sent to the form's
        /// own handle. That path skips all hover tracking below.
        /// </summary>
        private void frmMainInfo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 274, 61449, 0);
            }
            else
            {
                // Hover tests wait for loadComplete; pReg, pBuy and pMenu are filled in by
                // OnPaint.
                if (loadComplete)
                {
                    Rectangle rReg = Rectangle.FromLTRB((int)pReg.X, (int)pReg.Y, (int)pReg.X + wReg, (int)pReg.Y + hReg);
                    Rectangle rBuy = Rectangle.FromLTRB((int)pBuy.X, (int)pBuy.Y, (int)pBuy.X + wBuy, (int)pBuy.Y + hBuy);
                    Rectangle rMenu = Rectangle.FromLTRB((int)pMenu.X, (int)pMenu.Y, (int)pMenu.X + wMenu, (int)pMenu.Y + hMenu);
                    // Minimise, maximise and close sit 115, 75 and 35 pixels from the right edge,
                    // matching where OnPaint draws them. For example, on a 1000-pixel-wide form
                    // the close box starts at x 965.
                    Rectangle rMin = Rectangle.FromLTRB(this.Width - 115, 0, this.Width - 115 + frmMin.Width, frmMin.Height);
                    Rectangle rMax = Rectangle.FromLTRB(this.Width - 75, 0, this.Width - 75 + frmMax.Width, frmMax.Height);
                    Rectangle rClose = Rectangle.FromLTRB(this.Width - 35, 0, this.Width - 35 + frmClose.Width, frmClose.Height);

                    // Register and buy are tested only while the app is unregistered, the same
                    // condition under which OnPaint draws them. The first matching rectangle wins,
                    // so overlapping areas favour the earlier button.
                    if (rReg.Contains(e.Location) && !Program.appIsReg)
                    {
                        acButton = 1;
                        Invalidate(rReg);
                        Cursor = Cursors.Hand;
                    }
                    else if (rBuy.Contains(e.Location) && !Program.appIsReg)
                    {
                        acButton = 2;
                        Invalidate(rBuy);
                        Cursor = Cursors.Hand;
                    }
                    else if (rMenu.Contains(e.Location))
                    {
                        acButton = 3;
                        Invalidate(rMenu);
                        Cursor = Cursors.Hand;
                    }
                    else if (rMin.Contains(e.Location))
                    {
                        acButton = 4;
                        Invalidate(rMin);
                        Cursor = Cursors.Hand;
                    }
                    else if (rMax.Contains(e.Location))
                    {
                        acButton = 5;
                        Invalidate(rMax);
                        Cursor = Cursors.Hand;
                    }
                    else if (rClose.Contains(e.Location))
                    {
                        acButton = 6;
                        Invalidate(rClose);
                        Cursor = Cursors.Hand;
                    }
                    else
                    {
                        // Off every button, acButton returns to 0 and the whole 60-pixel top band
                        // is repainted, which clears any hover image left from the last move.
                        acButton = 0;
                        Invalidate(Rectangle.FromLTRB(0, 0, this.Width, 60));
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking toggles between maximised and normal; OnPaint then swaps the maximise
        /// image for restore.
        /// </summary>
        private void frmMainInfo_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
                this.WindowState = FormWindowState.Maximized;
        } 
        #endregion

        /// <summary>
        /// loadStart is set at once, so a second call while start-up is still running does nothing.
        /// loadComplete is set only after the settings are applied, and it is what enables hover
        /// tracking in MouseMove.
        /// </summary>
        private void onlyRunOnce()
        {
            if (!loadComplete && !loadStart)
            {
                //标记窗口是否加载运行过
                loadStart = true;

                //设置转换窗体按钮是否可用
                SetThreeButtonValidate(false);

                //获取当前设备号
                Program.httpMachineCode = new reg().machine_code;

                // Must be set before runWebPage, because the welcome URL (like those in
                // visitHttpAddress) appends the version, setup name and machine code.
                Program.setupName = setupNameGet();

                runWebPage();

                // Called before the Aspose libraries are used for conversion; its own errors are
                // swallowed.
                License();

                //页码框的窗口要建在界面线程上, 否则它不接受点击和键入
                this.Invoke((MethodInvoker)delegate { uctblPage.BackGroundText = GetINI.Language_Load(iniLanguage, this.Name, "MSG_24"); });

                //设置窗口初始状态
                string strFolder = ini_config.read_ini("TargetDir", "App");//保存路径
                // An empty TargetDir falls back to the desktop. A configured folder is created if
                // missing; if that throws, both outFolder and strFolder revert to the desktop, so
                // the text box below shows the fallback.
                if (strFolder != string.Empty)
                {
                    outFolder = strFolder;
                    try
                    {
                        Directory.CreateDirectory(outFolder);//判断文件夹是否存在,如果不存在就创建文件夹
                    }
                    catch
                    {
                        outFolder = strFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\";
                    }
                }
                else
                {
                    outFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\";
                }

                string strFolderIsSame = ini_config.read_ini("OutputDirType", "App");//默认两个按钮只保存一个
                // A missing OutputDirType or "1" selects rbtnDirectoryO (dirSelect 0) with a
                // greyed box. Any other value selects rbtnDirectoryN (dirSelect 1) and shows
                // strFolder as read, which is empty when TargetDir is unset.
                if (string.IsNullOrEmpty(strFolderIsSame) || strFolderIsSame == "1")
                {
                    outFolderSelect = "rbtnDirectoryO";

                    this.rbtnDirectoryO.Checked = true;
                    this.dirSelect = 0;
                    this.rbtnDirectoryN.Checked = false;

                    //保存路径             
                    if (!string.IsNullOrEmpty(strFolder))
                        this.tbFolder.Text = strFolder;
                    else
                        this.tbFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\";

                    this.tbFolder.BackColor = Color.FromArgb(238, 238, 238);
                    this.tbFolder.ForeColor = Color.FromArgb(100, 100, 100);
                }
                else
                {
                    this.rbtnDirectoryN.Checked = true;
                    this.rbtnDirectoryO.Checked = false;
                    this.dirSelect = 1;

                    outFolderSelect = "rbtnDirectoryN";

                    this.tbFolder.Text = strFolder;
                    this.tbFolder.BackColor = Color.FromArgb(255, 255, 255);
                    this.tbFolder.ForeColor = Color.FromArgb(70, 70, 70);
                }

                //保存模式
                wordMode = ini_config.read_ini("WordMode", "App");
                // WordMode "2" selects rbtnView; any other value, including none, selects
                // rbtnEdit. DownloadBCL runs only for the edit choice.
                if (wordMode == "2")
                {
                    this.rbtnEdit.Checked = false;
                    this.rbtnView.Checked = true;
                }
                else
                {
                    this.rbtnEdit.Checked = true;
                    this.rbtnView.Checked = false;
                }

                if (this.rbtnEdit.Checked)
                {
                    DownloadBCL();
                }

                RegisterDll();


                //Word转换成文件格式
                wordFormat = ini_config.read_ini("wordFormat", "App");
                // wordFormat "2" picks docx; anything else, including none, picks doc.
                if (wordFormat == "2")
                {
                    this.rbtnDocx.Checked = true;
                    this.rbtnDoc.Checked = false;
                }
                else
                {
                    this.rbtnDocx.Checked = false;
                    this.rbtnDoc.Checked = true;
                }

                mergeMode = ini_config.read_ini("isMerger", "App");
                // isMerger "1" turns merging on; any other value leaves it off.
                if (mergeMode == "1")
                {
                    this.rbtnMergeY.Checked = true;
                    this.rbtnMergeN.Checked = false;
                }
                else
                {
                    this.rbtnMergeY.Checked = false;
                    this.rbtnMergeN.Checked = true;
                }


                // When the page box text is longer than 10 characters, its hint is shown as a
                // tooltip on the box and on pltext instead, and tlTipPage is switched off.
                if (uctblPage.Text.Length > 10)
                {
                    toolTip1.SetToolTip(uctblPage, uctblPage.BackGroundText);
                    toolTip1.SetToolTip(pltext, uctblPage.BackGroundText);
                    tlTipPage.Active = false;
                }

                // Records the running version under App so the ini always reflects the build last
                // started.
                iniName.write_ini("Version", Program.httpVersionCurrent, "App");

                loadComplete = true;

                // Outside XP, drop-file, copy-data and message 0x0049 are added to the window
                // message filter, so they can reach this form from processes running at a lower
                // privilege level.
                if (osVersion != "WinXP")
                {
                    ChangeWindowMessageFilter(WM_DROPFILES, MSGFLT_ADD);
                    ChangeWindowMessageFilter(WM_COPYDATA, MSGFLT_ADD);
                    ChangeWindowMessageFilter(0x0049, MSGFLT_ADD);// 0x0049 = 73
                }
                #region 获取CPU核数
                // WMI is read for each processor. The larger of the core and logical-processor
                // counts is kept, and one is held back when more than one is available. For
                // example, 4 cores and 8 logical processors give 7 workers, while 1 stays 1. A
                // NotImplementedException leaves cpuNumber at its earlier value.
                try // 没有 WMI 时（如 Mono）按默认核数
                {
                ManagementClass managementClass = new ManagementClass(new ManagementPath("Win32_Processor"));//WIN32各种硬件的查询接口  
                ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();//获取句柄  
                foreach (ManagementObject managementObject in managementObjectCollection)
                {
                    PropertyDataCollection properties = managementObject.Properties;//获取属性列表 


                    if (properties["NumberOfCores"].Value != null)
                    {
                        int.TryParse(properties["NumberOfCores"].Value.ToString(), out cpuNumber);//转成十进制的CPU内核数量  
                    }
                    if (properties["NumberOfLogicalProcessors"].Value != null)
                    {
                        int.TryParse(properties["NumberOfLogicalProcessors"].Value.ToString(), out cpuLogicalNumber);
                    }

                    cpuNumber = cpuNumber >= cpuLogicalNumber ? cpuNumber : cpuLogicalNumber;
                    if (cpuNumber > 1)
                    {
                        cpuNumber--;
                    }
                }
                }
                catch (NotImplementedException)
                {
                }
                #endregion

                // One background worker per counted core, each started with its index. As
                // background threads they do not keep the process alive once the form closes.
                thread = new Thread[cpuNumber];
                for (int i = 0; i < thread.Length; i++)
                {
                    thread[i] = new Thread(WorkThread);
                    thread[i].IsBackground = true;
                    thread[i].Start(i);
                }

                object[] args ={ this, EventArgs.Empty };
                // UpdateUI is queued through BeginInvoke on tbFolder, so it runs later on the UI
                // thread, after this start-up code has returned.
                this.tbFolder.BeginInvoke(new EventHandler(UpdateUI), args);

                ini_config iniSet_1 = new ini_config("set.ini");
                // The machine code is also saved under Install in set.ini.
                iniSet_1.write_ini("MachineID", Program.httpMachineCode, "Install");

                // This thread is not marked as background, unlike the workers, so it can keep the
                // process running until statisticsPost returns.
                Thread thread_convertCount = new Thread(statisticsPost);
                thread_convertCount.Start();
            }
        }

        /// <summary>
        /// Applies one license file from the start-up folder to the PDF, Words, Cells and Slides
        /// libraries in that order. An exception from any of them is swallowed, and the libraries
        /// after the failing one are not licensed.
        /// </summary>
        public static void License()
        {
            try
            {
                string sPath = Application.StartupPath + "\\Aspose.Total.lic";
                Aspose.Pdf.License licPdf = new Aspose.Pdf.License();
                licPdf.SetLicense(sPath);
                Aspose.Words.License licWord = new Aspose.Words.License();
                licWord.SetLicense(sPath);
                Aspose.Cells.License licCell = new Aspose.Cells.License();
                licCell.SetLicense(sPath);
                Aspose.Slides.License licPPT = new Aspose.Slides.License();
                licPPT.SetLicense(sPath);
            }
            catch { }
        }
        /// <summary>
        /// 第一次运行时启动浏览器显示欢迎页面
        /// </summary>
        private void runWebPage()
        {
            // Acts only during start-up and only on first run, then writes RunCount 1. If the
            // default handler cannot open the page, Internet Explorer is tried; that second
            // attempt has no handler, so its exception reaches the caller.
            if (loadStart)
            {
                if (Program.apprunFirst)
                {

                    try
                    {
                        //QQ浏览器打不开，调用ie打开
                        System.Diagnostics.Process.Start("http://tj.converter-portal.example/redirect/ver1/pdfconverter/welcome/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", "http://tj.converter-portal.example/redirect/ver1/pdfconverter/welcome/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                    }
                    iniName.write_ini("RunCount", "1", "App");
                }
            }
        }

        /// <summary>
        /// Paints the whole frame on every call: the title images and caption, then the window
        /// buttons chosen by acButton and WindowState, then the register, buy and menu captions.
        /// The thin strips on the left and right edges come last. The same pass stores pReg, pBuy
        /// and pMenu for MouseMove.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gp = e.Graphics;
            gp.Clear(this.BackColor);

            gp.DrawImage(imgTopLeft, 0, 0, imgTopLeft.Width, imgTopLeft.Height);

            // The right title image is stretched from the end of the left image to 30 pixels past
            // the form's right edge.
            int x1 = this.Width - imgTopLeft.Width + 30;
            gp.DrawImage(imgTopRight, imgTopLeft.Width, 0, x1, imgTopRight.Height);

            Color fSplitColor = Color.FromArgb(242, 243, 243);
            gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(new System.Drawing.Point(0, this.Height - 3), new System.Drawing.Point(203, this.Height)));
            fSplitColor = Color.FromArgb(210, 210, 210);
            gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(new System.Drawing.Point(203, this.Height - 3), new System.Drawing.Point(204, this.Height)));
            // The language folder's layout file is read on each paint. It supplies caption colours
            // in every language, plus fonts and positions outside zh-cn.
            xmlHandle xmlh = new xmlHandle(iniLanguage, Application.StartupPath + "\\" + iniLanguage + "\\");
            SolidBrush sbrush = new SolidBrush(Color.FromArgb(255, 255, 255));

            // zh-cn uses a fixed font and position (55,19); other languages take font, colour and
            // position from the language file.
            if (iniLanguage == "zh-cn")
                gp.DrawString(Program.mainTitle, new Font("Microsoft YaHei", 12), sbrush, new Point(55, 19));
            else
            {
                sbrush = new SolidBrush(xmlh.GetColor(this.Name, "uctlTitle"));
                gp.DrawString(Program.mainTitle, xmlh.GetFont(this.Name, "uctlTitle"), sbrush, xmlh.GetPoint(this.Name, "uctlTitle"));
            }

            if (acButton != 4)
                gp.DrawImage(frmMin, this.Width - 115, 0, frmMin.Width, frmMin.Height);
            else
                gp.DrawImage(frmMin_h, this.Width - 115, 0, frmMin_h.Width, frmMin_h.Height);


            if (this.WindowState == FormWindowState.Maximized)
            {
                if (acButton != 5)
                    gp.DrawImage(frmRestore, this.Width - 75, 0, frmRestore.Width, frmRestore.Height);
                else
                    gp.DrawImage(frmRestore_h, this.Width - 75, 0, frmRestore_h.Width, frmRestore_h.Height);
            }
            else
            {
                if (acButton != 5)
                    gp.DrawImage(frmMax, this.Width - 75, 0, frmMax.Width, frmMax.Height);
                else
                    gp.DrawImage(frmMax_h, this.Width - 75, 0, frmMax_h.Width, frmMax_h.Height);

            }

            if (acButton != 6)
                gp.DrawImage(frmClose, this.Width - 35, 0, frmClose.Width, frmClose.Height);
            else
                gp.DrawImage(frmClose_h, this.Width - 35, 0, frmClose_h.Width, frmClose_h.Height);

            if (!Program.appIsReg)
            {
                Font fReg;
                if (iniLanguage == "zh-cn")
                {
                    // Positions are laid out for a 996-pixel-wide design and pinned to the right
                    // edge by X = Width - (996 - X). For example, 592 on a 1200-wide form becomes
                    // 796.
                    pReg = new PointF(592, 16);
                    pReg.X = this.Width - (996 - pReg.X);
                    fReg = new Font("Microsoft YaHei", 12);
                }
                else
                {
                    pReg = xmlh.GetPoint(this.Name, "uctlSoftReg");
                    pReg.X = this.Width - (996 - pReg.X);
                    fReg = xmlh.GetFont(this.Name, "uctlSoftReg");
                }

                Font fBuy;
                if (iniLanguage == "zh-cn")
                {
                    pBuy = new PointF(683, 16);
                    pBuy.X = this.Width - (996 - pBuy.X);
                    fBuy = new Font("Microsoft YaHei", 12);
                }
                else
                {
                    pBuy = xmlh.GetPoint(this.Name, "uctlSoftBuy");
                    pBuy.X = this.Width - (996 - pBuy.X);
                    fBuy = xmlh.GetFont(this.Name, "uctlSoftReg");
                }

                // A hovered caption uses the fixed highlight colour (206,219,3) and the _h image,
                // drawn at the normal image's size.
                if (acButton != 1)
                {
                    sbrush = new SolidBrush(xmlh.GetColor(this.Name, "uctlSoftReg"));
                    gp.DrawImage(frmReg, pReg.X, pReg.Y, frmReg.Width, frmReg.Height);
                }
                else
                {
                    sbrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                    gp.DrawImage(frmReg_h, pReg.X, pReg.Y, frmReg.Width, frmReg.Height);
                }
                // Text sits 6 pixels right of its icon and is centred on it vertically: Y +
                // (iconHeight - fontHeight) / 2.
                gp.DrawString(txtReg, fReg, sbrush, new PointF(pReg.X + frmReg.Width + 6, pReg.Y + (frmReg.Height - fReg.Height) / 2));
                if (acButton != 2)
                {
                    sbrush = new SolidBrush(xmlh.GetColor(this.Name, "uctlSoftBuy"));
                    gp.DrawImage(frmBuy, pBuy.X, pBuy.Y, frmBuy.Width, frmBuy.Height);
                }
                else
                {
                    sbrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                    gp.DrawImage(frmBuy_h, pBuy.X, pBuy.Y, frmBuy.Width, frmBuy.Height);
                }
                gp.DrawString(txtBuy, fBuy, sbrush, new PointF(pBuy.X + frmBuy.Width + 6, pBuy.Y + (frmBuy.Height - fBuy.Height) / 2));
            }

            Font fMenu;
            if (iniLanguage == "zh-cn")
            {
                pMenu = new PointF(774, 16);
                pMenu.X = this.Width - (996 - pMenu.X);
                fMenu = new Font("Microsoft YaHei", 12);
            }
            else
            {
                pMenu = xmlh.GetPoint(this.Name, "uctlSoftMenu");
                pMenu.X = this.Width - (996 - pMenu.X);
                fMenu = xmlh.GetFont(this.Name, "uctlSoftReg");
            }

            if (acButton != 3)
            {
                sbrush = new SolidBrush(xmlh.GetColor(this.Name, "uctlSoftMenu"));
                gp.DrawImage(frmMenu, pMenu.X, pMenu.Y, frmMenu.Width, frmMenu.Height);
            }
            else
            {
                sbrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                gp.DrawImage(frmMenu_h, pMenu.X, pMenu.Y, frmMenu.Width, frmMenu.Height);
            }

            gp.DrawString(txtMenu, fMenu, sbrush, new PointF(pMenu.X + frmMenu.Width + 6, pMenu.Y + (frmMenu.Height - fMenu.Height) / 2));

            fSplitColor = Color.FromArgb(242, 243, 243);
            // Grey 3-pixel strip down the left edge, from the bottom of the title band (y 61) to
            // just above the bottom border.
            gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(new System.Drawing.Point(0, 61), new System.Drawing.Point(3, this.Height - 3)));
            //第一行
            //菜单背影
            if (PointFun.Y > 0)
            {
                if (lbl_menu == null)
                {
                    lbl_menu = lblPword;
                }

                foreach (Label ctr in lbl_menu.Parent.Controls)
                {

                    // Label top plus panel top plus 61 converts to form coordinates, the same
                    // 61-pixel offset MenuSwitch_Click adds when it builds pointMenu.
                    int ctrY = ctr.Top + ctr.Parent.Top + 61;
                    fSplitColor = Color.FromArgb(255, 255, 255);
                    gp.FillRectangle(new SolidBrush(fSplitColor),
                        drawrect(new System.Drawing.Point(0, ctrY), new System.Drawing.Point(3, ctrY + 36)));
                    fSplitColor = Color.FromArgb(236, 236, 236);
                    gp.FillRectangle(new SolidBrush(fSplitColor),
                        drawrect(new System.Drawing.Point(0, ctrY + 36), new System.Drawing.Point(3, ctrY + 37)));
                }
                {
                    fSplitColor = Color.FromArgb(216, 236, 254);
                    gp.FillRectangle(new SolidBrush(fSplitColor),
                        drawrect(PointFun, new System.Drawing.Point(3, PointFun.Y + 36)));
                }
            }
            fSplitColor = Color.FromArgb(38, 143, 240);

            //菜单前视
            foreach (Point p in pointMenu)
                gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(p, new System.Drawing.Point(3, p.Y + 40)));

            //底部
            fSplitColor = Color.FromArgb(238, 238, 238);
            gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(new System.Drawing.Point(this.Width - 3, 61), new System.Drawing.Point(this.Width, 101)));

            // showFun, filled by GetFunMenuFormat, adds a grey block on the right strip just above
            // the bottom divider when it is above 0.
            if (showFun > 0)
                gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(new System.Drawing.Point(this.Width - 3, this.Height - 144), new System.Drawing.Point(this.Width, this.Height - 104)));
            //分割线
            fSplitColor = Color.FromArgb(210, 210, 210);
            gp.FillRectangle(new SolidBrush(fSplitColor), drawrect(new System.Drawing.Point(this.Width - 3, this.Height - 104), new System.Drawing.Point(this.Width, this.Height - 103)));
        }

        /// <summary>
        /// Width and height are absolute differences, so the rectangle always starts at bpoint even
        /// if epoint lies above or to the left. For example, (0,61) and (3,101) give a 3 by 40
        /// block.
        /// </summary>
        private Rectangle drawrect(Point bpoint, Point epoint)
        {
            return new Rectangle(bpoint.X, bpoint.Y, Math.Abs(epoint.X - bpoint.X), Math.Abs(epoint.Y - bpoint.Y));
        }

        #region [点击菜单到指定网页]
        /// <summary>
        /// 访问指定网页Http链接
        /// </summary>
        /// <param name="httpType">http地址</param>
        public void visitHttpAddress(string httpType)
        {
            // Each key opens one page through the default handler, with Internet Explorer as the
            // fallback. Unknown keys do nothing, and "buy" does nothing once registered. Only the
            // qq and home pages append version, setup name and machine code.
            if (httpType == "qq")
            {
                try
                {
                    //QQ浏览器打不开，调用ie打开
                    System.Diagnostics.Process.Start("http://www.converter-home.example/pdf/qq/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.converter-home.example/pdf/qq/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
            }
            else if (httpType == "buy")
            {
                if (!Program.appIsReg)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("http://www.converter-home.example/pdf/buy/");
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", "http://www.converter-home.example/pdf/buy/");
                    }
                }
            }
            else if (httpType == "jiaocheng")
            {
                try { System.Diagnostics.Process.Start("http://www.converter-home.example/pdf/jiaocheng/"); }
                catch
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.converter-home.example/pdf/jiaocheng/");
                }
            }
            else if (httpType == "guanyu")
            {
                try { System.Diagnostics.Process.Start("http://www.converter-home.example/pdf/about/"); }
                catch
                {
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.converter-home.example/pdf/about/");
                }
            }
            else if (httpType == "xunjie")
            {
                try
                {
                    //QQ浏览器打不开，调用ie打开
                    System.Diagnostics.Process.Start("http://www.converter-home.example/pdf/home/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode);
                }
                catch
                {
                    // This fallback opens the home page without the version, setup name and
                    // machine code suffix that the first attempt adds.
                    System.Diagnostics.Process.Start("iexplore.exe", "http://www.converter-home.example/pdf/home/");
                }
            }
        }
        #endregion

        #region [功能选项卡切换]
        /// <summary>
        /// Does nothing while any list item is running. Each dictionary value holds the panel name
        /// in field 0, the tab index in field 1 and the default function label in field 3, and the
        /// entry is chosen by the sender's Name. A closed panel is opened with the others
        /// collapsed, while an open one closes every panel.
        /// </summary>
        private void MenuSwitch_Click(object sender, MouseEventArgs e)
        {
            //点击菜单时主窗体文件不能有任务在运行
            if (lviewFile.IsAllFinished)
            {
                //按钮-功能
                Dictionary<string, string> dic = new Dictionary<string, string> { 
                    { "ucpnbPdf","pnlPdf,0,222,lblPword"},//PDF | PDFps
                    { "ucpnbPicOther","pnlOther,1,148,lblOimg"},//图片 | CAJ
                    { "ucpnbPdfps","pnlPdfps,2,185,lblPSsplit"},//电子书 | PDFps
                    { "ucpnbEbook","pnlEbook,3,185,lblEpdf"},//电子文档 | 电子书
                    { "ucpnbCaj","pnlCAJ,4,37,lblCword"},//CAJ | 
                };
                Boolean needDownload = false;
                // A sender whose Name is not in the dictionary skips the panel logic and only
                // reaches the needDownload check, which is still false.
                if (dic.ContainsKey(((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Name))
                {
                    //页签
                    string[] sPicBar = dic[((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Name].Split(',');
                    Control[] pnlSon = this.Controls.Find(sPicBar[0], true);
                    if (pnlSon.Length > 0)
                    {
                        Panel aftPnl = (Panel)pnlSon[0];//选择打开的菜单
                        //当菜单已打开时点击关闭打开状态
                        if (!aftPnl.Visible)
                        {
                            // iPlusMenu stays 0 until the opened tab is reached in dictionary
                            // order and then holds its panel height, pushing later tabs down. For
                            // example, opening tab 1 with a 150-high panel puts tab 2 at 2*40+150
                            // = 230 and its marker at 291.
                            int iPlusMenu = 0;
                            //先将菜单都关闭
                            foreach (KeyValuePair<string, string> entry in dic)
                            {
                                if (entry.Key != ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Name)
                                {
                                    //收缩页签对应的菜单，页签统一向下移动菜单的高度
                                    if (entry.Value.Split(',')[0].Length > 0)
                                    {
                                        // Find with false looks only at direct children of the
                                        // sender's parent; a tab or panel that is not found there
                                        // is skipped.
                                        Control[] pnlSons = ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Parent.Controls.Find(entry.Value.Split(',')[0], false);
                                        Control[] pnlBars = ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Parent.Controls.Find(entry.Key, false);//页签
                                        int pageIndex = int.Parse(entry.Value.Split(',')[1]);
                                        if (pnlSons.Length != 0 && pnlBars.Length != 0)
                                        {
                                            PDFConvert.WinForm.Ucontrol.ucPicNavigationBar onBar = (PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)pnlBars[0];
                                            pnlSons[0].Visible = false;//隐藏菜单
                                            int iTopBar = pageIndex * 40 + iPlusMenu;
                                            onBar.Top = iTopBar;//页签
                                            onBar.rtnImage = Resources.arrow_contract;
                                            // Marker Y is the tab's Top plus the 61-pixel band
                                            // height, the form-space position OnPaint draws it at.
                                            pointMenu[pageIndex] = new Point(0, iTopBar + 61);
                                        }
                                    }
                                    else//默认页签
                                    {
                                        Control ctl = ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Parent.Controls.Find(entry.Key, false)[0];//页签
                                        int iTopBar = int.Parse(entry.Value.Split(',')[1]);
                                        ctl.Top = iTopBar * 40 + iPlusMenu;
                                        pointMenu[iTopBar] = new System.Drawing.Point(0, (iTopBar * 40 + iPlusMenu) + 61);
                                    }
                                }
                                else
                                {
                                    //打开的菜单重新定位
                                    int pageIndex = int.Parse(sPicBar[1]);
                                    pointMenu[pageIndex] = new Point(0, (pageIndex * 40) + 61);
                                    //y 扩张,缩回值
                                    iPlusMenu = aftPnl.Height;
                                    aftPnl.Visible = true;
                                    // The panel opens directly under its tab at (index + 1) * 40,
                                    // and PointFun marks that first row for OnPaint's highlight.
                                    aftPnl.Top = (pageIndex + 1) * 40;
                                    ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Top = pageIndex * 40;
                                    ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).rtnImage = Resources.arrow_expand;
                                    PointFun = new Point(0, ((pageIndex + 1) * 40) + 61);
                                    cpbLoading.Value = 0;

                                    //功能模块
                                    string _showFun = entry.Value.Split(',')[3];
                                    // The default label from field 3 is highlighted unless this
                                    // same tab is being reopened with a remembered function. In
                                    // that case the remembered one is used and the memory is
                                    // cleared, leaving the control colours and lbl_menu as they
                                    // were.
                                    if (strmenuName != ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Name || string.IsNullOrEmpty(strmenuName_Fun))
                                    {
                                        //默认按钮
                                        foreach (Control c in aftPnl.Controls)
                                        {
                                            if (c.Name != _showFun)
                                            {
                                                c.BackColor = Color.FromArgb(255, 255, 255);
                                                c.ForeColor = Color.FromArgb(51, 51, 51);
                                            }
                                            else
                                            {
                                                c.BackColor = Color.FromArgb(216, 236, 254);
                                                c.ForeColor = Color.FromArgb(0, 122, 243);
                                                lbl_menu = (Label)c;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _showFun = strmenuName_Fun;
                                        strmenuName = "";
                                        strmenuName_Fun = "";
                                    }
                                    // GetFunMenuFormat fills showFun, needDownload and format from
                                    // the chosen label. FuncName then records it, and the file-add
                                    // path checks it against lblPword and lblOword.
                                    Fconstant.GetFunMenuFormat(_showFun, ref showFun, ref needDownload, ref format);
                                    showUserDefine(showFun);
                                    FuncName = _showFun;//选择的按钮值
                                }
                            }
                        }
                        else//---只关闭菜单
                        {
                            // Remembers the tab and its function so that reopening the same tab at
                            // the check above restores that function instead of the default.
                            strmenuName = ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Name;//点击关闭菜单名
                            strmenuName_Fun = FuncName;
                            //关闭的菜单重新定位
                            foreach (KeyValuePair<string, string> entry in dic)
                            {
                                Control[] pnlSons = ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Parent.Controls.Find(entry.Value.Split(',')[0], false);//菜单
                                Control[] pnlBars = ((PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)sender).Parent.Controls.Find(entry.Key, false);//页签
                                int pageIndex = int.Parse(entry.Value.Split(',')[1]);
                                PDFConvert.WinForm.Ucontrol.ucPicNavigationBar onBar = (PDFConvert.WinForm.Ucontrol.ucPicNavigationBar)pnlBars[0];
                                pnlSons[0].Visible = false;
                                // Each tab returns to index * 40 with no panel height added, and
                                // its marker follows.
                                onBar.Top = pageIndex * 40;
                                onBar.rtnImage = Resources.arrow_contract;
                                pointMenu[pageIndex] = new System.Drawing.Point(0, (pageIndex * 40) + 61);
                            }

                            // (0,0) switches off OnPaint's open-panel drawing, which runs only
                            // when PointFun.Y is above 0.
                            PointFun = new Point(0, 0);
                        }
                    }
                    //重画界面
                    this.Invalidate(Rectangle.FromLTRB(0, 0, 3, this.Height));
                }
                //重画界面
                if (needDownload)
                {
                    // Repaints both side strips and starts the table-format download only when the
                    // chosen function needs it. needDownload stays false on the closing path, so
                    // closing never downloads.
                    this.Invalidate(Rectangle.FromLTRB(0, 0, 3, this.Height));
                    this.Invalidate(Rectangle.FromLTRB(this.Width - 3, 0, this.Width, this.Height));

                    //表格类触发表格格式下载
                    downloadEbookCore();
                }
            }
        }
        #endregion
    }
}
