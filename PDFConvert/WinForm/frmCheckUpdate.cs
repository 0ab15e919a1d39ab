/*
 * A borderless child window that checks a web service for a newer release, and on request
 * downloads the update installer and hands over to it. Load clears stale files from the Update
 * folder, then starts checkVersion on a background thread. That thread fetches and parses the
 * server reply, then marshals label, icon and button changes back through syncContext. The result
 * is stored in aleadyNew, which decides whether Confirm just closes the window or starts
 * DownloadFile on a second background thread. A finished download is signature-checked and
 * launched, and the application then exits.
 */
using PDFConvert.bllBase;
using PDFConvert.bllSkinForm;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace PDFConvert.WinForm
{
    public class frmCheckUpdate : SkinChild
    {
        #region=== Controls ===
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.PictureBox pbTip;
        private System.Windows.Forms.PictureBox pbClose;
        private PDFConvert.WinForm.Ucontrol.ucProgressBar ucProgressBar1;
        private System.Windows.Forms.Label uctlTitle;
        private System.Windows.Forms.Label lblOver;
        private System.Windows.Forms.Label lblConfirm;
        #endregion

        #region=== Private Field ===
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// An empty setting falls back to the installed UI culture name, which also names the
        /// language folder held in spath01.
        /// </summary>
        private string iniLanguage = Program.iniLanguage;
        private string spath01 = string.Empty;
        private string spathicon = string.Empty;

        private ini_config ini = new ini_config("config.ini");

        private string oldVersion = string.Empty;

        private string sRemoteInfo = string.Empty;
        private Byte[] byRemoteInfo = null;
        /// <summary>
        /// Starts true and becomes false only when checkVersion finds a server version greater than
        /// the current one; the Confirm click reads it to choose between closing and downloading.
        /// </summary>
        private bool aleadyNew = true;

        private string filename = string.Empty;
        /// <summary>
        /// Static, so a URL found by one instance is kept for later instances, and their checks
        /// skip the network request.
        /// </summary>
        private static string urlDownload;
        private SynchronizationContext syncContext = null;   // 界面线程, 检查和下载线程经它改界面
        #endregion

        #region=== Contrutor ===
        public frmCheckUpdate()
        {
            InitializeComponent();
            // Captured here because the constructor runs on the UI thread; both worker threads
            // rely on it, so the form must be built on the UI thread.
            syncContext = SynchronizationContext.Current;
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            #region 初始化

            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = CultureInfo.InstalledUICulture.Name;
            }

            ucProgressBar1.Visible = false;

            spath01 = Application.StartupPath + "\\" + iniLanguage + "\\";
            spathicon = Application.StartupPath + "/images/";

            lblContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "MSG_05");

            pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate/tip01.png");

            #endregion

            //
            //获得窗体初始大小、字体大小
            //
            //设置初始化控件 必须先初始化
            xmlHandle clsxmlH = new xmlHandle(iniLanguage, spath01);
            // The form-level properties are applied before the label calls below, as the setup
            // comment above requires.
            clsxmlH.comPropertyForm(this.Name, this);

            clsxmlH.comPropertyLabel(this.Name, lblConfirm);
            clsxmlH.comPropertyLabel(this.Name, lblOver);

            //关闭按钮
            pbClose.Top = 2;
            // Puts the close button 20 pixels in from the right edge, so it follows whatever width
            // comPropertyForm set.
            pbClose.Left = this.Width - 20;
            pbClose.BackgroundImage = System.Drawing.Image.FromFile(spathicon + "childClose/close_01.png");

            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            uctlTitle.Text = Program.mainTitle;
            clsxmlH.comPropertyLabel(this.Name, uctlTitle);

            lblContent.Text = GetINI.Language_Load(iniLanguage, this.Name, "uctlContent.Text");
            clsxmlH.comPropertyLabel(this.Name, lblContent);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckUpdate));
            this.lblContent = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbTip = new System.Windows.Forms.PictureBox();
            this.lblOver = new System.Windows.Forms.Label();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.uctlTitle = new System.Windows.Forms.Label();
            this.ucProgressBar1 = new PDFConvert.WinForm.Ucontrol.ucProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTip)).BeginInit();
            this.SuspendLayout();
            //
            // lblContent
            //
            this.lblContent.AutoSize = true;
            this.lblContent.BackColor = System.Drawing.Color.Transparent;
            this.lblContent.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.Location = new System.Drawing.Point(120, 84);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(14, 14);
            this.lblContent.TabIndex = 111;
            this.lblContent.Text = ".";
            //
            // pbClose
            //
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbClose.Location = new System.Drawing.Point(373, 2);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(20, 30);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 113;
            this.pbClose.TabStop = false;
            this.pbClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseClick);
            this.pbClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbClose_MouseDown);
            this.pbClose.MouseEnter += new System.EventHandler(this.pbClose_MouseEnter);
            this.pbClose.MouseLeave += new System.EventHandler(this.pbClose_MouseLeave);
            //
            // pbTip
            //
            this.pbTip.BackColor = System.Drawing.Color.Transparent;
            this.pbTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbTip.Location = new System.Drawing.Point(63, 66);
            this.pbTip.Name = "pbTip";
            this.pbTip.Size = new System.Drawing.Size(53, 49);
            this.pbTip.TabIndex = 112;
            this.pbTip.TabStop = false;
            //
            // lblOver
            //
            this.lblOver.BackColor = System.Drawing.Color.FromArgb(253, 161, 39);
            this.lblOver.Location = new System.Drawing.Point(54, 140);
            this.lblOver.Name = "lblOver";
            this.lblOver.Size = new System.Drawing.Size(119, 35);
            this.lblOver.TabIndex = 116;
            this.lblOver.Text = "Over";
            this.lblOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblOver_MouseClick);
            this.lblOver.MouseEnter += new System.EventHandler(this.lblOver_MouseEnter);
            this.lblOver.MouseLeave += new System.EventHandler(this.lblOver_MouseLeave);
            //
            // lblConfirm
            //
            this.lblConfirm.BackColor = System.Drawing.Color.FromArgb(36, 119, 254);
            this.lblConfirm.Location = new System.Drawing.Point(227, 140);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(119, 35);
            this.lblConfirm.TabIndex = 115;
            this.lblConfirm.Text = "Confirm";
            this.lblConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblConfirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblConfirm_MouseClick);
            this.lblConfirm.MouseEnter += new System.EventHandler(this.lblConfirm_MouseEnter);
            this.lblConfirm.MouseLeave += new System.EventHandler(this.lblConfirm_MouseLeave);
            //
            // uctlTitle
            //
            this.uctlTitle.AutoSize = true;
            this.uctlTitle.BackColor = System.Drawing.Color.Transparent;
            this.uctlTitle.Location = new System.Drawing.Point(55, 18);
            this.uctlTitle.Name = "uctlTitle";
            this.uctlTitle.Size = new System.Drawing.Size(77, 12);
            this.uctlTitle.TabIndex = 117;
            this.uctlTitle.Text = "window title";
            //
            // ucProgressBar1
            //
            this.ucProgressBar1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucProgressBar1.Location = new System.Drawing.Point(154, 28);
            this.ucProgressBar1.Name = "ucProgressBar1";
            this.ucProgressBar1.Size = new System.Drawing.Size(213, 41);
            this.ucProgressBar1.TabIndex = 114;
            this.ucProgressBar1.Value = 0;
            //
            // frmCheckUpdate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.uctlTitle);
            this.Controls.Add(this.lblOver);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.ucProgressBar1);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.pbTip);
            this.Controls.Add(this.lblContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCheckUpdate";
            this.Text = "frmCheckUpdate";
            this.Load += new System.EventHandler(this.frmCheckUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region=== Events ===
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmCheckUpdate_Load(object sender, EventArgs e)
        {
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            SetLanguage();

            lblOver.Visible = false;
            lblConfirm.Visible = true;

            #region 更新软件后，删除多余的文件

            // Only files directly inside Update are removed; GetFileSystemEntries also lists
            // subfolders, and File.Exists filters them out. A download saved as PDF_Update123.exe
            // lowercases to "pdf_update123.exe", which does not contain "pdf_update.exe", so
            // earlier downloads are deleted here. Files that cannot be deleted, such as locked
            // ones, are skipped silently.
            string urlFile = Application.StartupPath;
            urlFile += "\\Update";
            if (Directory.Exists(urlFile))
            {
                string[] fileItem = Directory.GetFileSystemEntries(urlFile);

                foreach (string file in fileItem)
                {
                    if (File.Exists(file) && !file.ToLower().Contains("pdf_update.exe"))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            #endregion
            // Runs after the cleanup and label setup, so the check result is written over the
            // initial text.
            threadGetVersion();
        }
        private void SetLanguage()
        {
            lblConfirm.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblConfirm.Text");
            lblOver.Text = GetINI.Language_Load(iniLanguage, this.Name, "lblOver.Text");

            pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_01.png");
        }
        #endregion

        #region=== Methods ===
        /// <summary>
        /// A background thread does not keep the process alive, and the UI stays responsive while
        /// the request blocks.
        /// </summary>
        private void threadGetVersion()
        {
            try
            {
                Thread newthreadcheckVersion = new Thread(new ThreadStart(checkVersion));
                newthreadcheckVersion.IsBackground = true;
                newthreadcheckVersion.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a worker thread. Every control change goes through syncContext.Send, which
        /// blocks until the UI thread has applied it.
        /// </summary>
        public void checkVersion()
        {
            string checkTip = string.Empty;
            oldVersion = Program.httpVersionCurrent;
            string versionCur = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");

            this.sRemoteInfo = string.Empty;
            // Resetting to true means every early return below leaves Confirm in close mode.
            aleadyNew = true;

            // The server is queried only when no new version is cached yet or no download URL is
            // known. Otherwise the cached values are compared again.
            if ((Program.httpVersionNew.Trim() ?? "") == "" || urlDownload == null)
            {
                #region 检测服务器版本

                WebClient wc = new WebClient();
                System.Collections.Specialized.NameValueCollection post_source = new System.Collections.Specialized.NameValueCollection();
                try
                {
                    byRemoteInfo = wc.DownloadData("http://www.update-server.example/pdf/update/" + Program.httpVersionCurrent + "/" + Program.httpMachineCode + "/" + Program.setupName);
                    sRemoteInfo = Encoding.Default.GetString(byRemoteInfo);
                }
                catch
                {
                }


                // The raw reply must contain the substrings version, url and how; a failed request
                // leaves sRemoteInfo empty and lands here too.
                if (sRemoteInfo == "" || !sRemoteInfo.Contains("version") || !sRemoteInfo.Contains("url") || !sRemoteInfo.Contains("how"))
                {
                    checkTip = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");

                    syncContext.Send(delegate
                    {
                        lblContent.Text = checkTip;
                        pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate/tip03.png");
                    }, null);
                    return;
                }
                // A reply containing "status" is also shown as no update available, with Confirm
                // centred because Over stays hidden.
                if (sRemoteInfo.Contains("status"))
                {
                    checkTip = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");

                    syncContext.Send(delegate
                    {
                        lblContent.Text = checkTip;
                        pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate/tip03.png");

                        lblConfirm.Left = (this.Width - lblConfirm.Width) / 2;
                    }, null);

                    return;
                }

                // 当前包的版本号
                Program.httpVersionNew = pubMethod.remoteInfoSplit(sRemoteInfo, "version", "string");
                // 修改后的包的地址
                urlDownload = pubMethod.remoteInfoSplit(sRemoteInfo, "url", "string").Replace("\\", "");
                #endregion
            }

            syncContext.Send(delegate
            {
                // System.Version compares each part as a number. "2.0.10" against "2.0.9" counts
                // as newer because 10 > 9, which plain string comparison would get wrong. An empty
                // new version also counts as up to date.
                if ((!string.IsNullOrEmpty(Program.httpVersionNew) && !string.IsNullOrEmpty(oldVersion) && new System.Version(Program.httpVersionNew.Trim()) <= new System.Version(oldVersion.Trim())) || Program.httpVersionNew == string.Empty)
                {
                    checkTip = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");

                    pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate/tip03.png");

                    aleadyNew = true;
                }
                else
                {
                    pbTip.BackgroundImage = Image.FromFile(spathicon + "frmCheckUpdate/tip02.png");
                    checkTip = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                    checkTip = GetINI.strReplace(checkTip, "$S", new string[] { Program.httpVersionNew });


                    aleadyNew = false;
                }

                lblContent.Text = checkTip;

                if (aleadyNew)
                {
                    lblOver.Visible = false;
                    lblConfirm.Visible = true;


                    lblOver.Visible = false;
                    lblConfirm.Visible = true;
                }
                else
                {
                    // Puts the bar where the content label sits, because the Confirm click hides
                    // that label and shows the bar in its place.
                    ucProgressBar1.Left = lblContent.Left;
                    ucProgressBar1.Top = lblContent.Top - 16;

                    lblOver.Visible = true;
                    lblConfirm.Visible = true;
                }
            }, null);
        }

        public static string DeUnicode(string s)
        {
            var re = new Regex(@"\\u([0-9a-fA-F]{4})", RegexOptions.Compiled);
            return re.Replace(s, m =>
            {
                short c;
                if (short.TryParse(m.Groups[1].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out c))
                    return "" + (char)c;
                return m.Value;
            });
        }

        /// <summary>
        /// 获取服务器返回的数据(特定的数据格式:key,value)
        /// </summary>
        /// <param name="sRemoteStr">远程字符串(JSON格式)</param>
        /// <param name="sStr">要分析的字符串(Key:如 how,url,version,file ..</param>
        /// <param name="sKeywordType">查找的Key是数值类型("num")还是字符串(引号中的一串字符)</param>
        private string remoteInfoSplit(string sRemoteStr, string sStr, string sKeywordType)
        {
            int junpLen;
            if (sKeywordType == "string")
            {
                junpLen = 3;
            }
            else
            {
                junpLen = 2;
            }

            string newremoteStr = sRemoteStr.Substring(sRemoteStr.IndexOf(sStr));

            // The length stops one character short of the first closing brace, so a last string
            // value loses its closing quote and is returned whole.
            newremoteStr = newremoteStr.Substring(sStr.Length + junpLen, newremoteStr.IndexOf('}') - (sStr.Length + junpLen) - 1);
            int pos;
            if (sKeywordType == "string")
            {
                pos = newremoteStr.IndexOf('\"');
            }
            else
            {
                pos = newremoteStr.IndexOf(',');
            }

            // Only a separator after position 0 cuts; one found at position 0 leaves the slice as
            // it is.
            if (pos > 0)
            {
                newremoteStr = newremoteStr.Substring(0, pos);
            }

            return newremoteStr;
        }
        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            // Because a successful check caches the new version and URL, a repeat only compares
            // versions again without contacting the server.
            threadGetVersion();
        }

        private void DownloadFile()
        {
            #region Comments
            /*
             * 说明：点击确认按钮后，下载升级包到程序目录的Update文件夹
             * 做法：下载完成后, 数字签名有效时运行升级包，并退出本程序
            */
            #endregion

            long tick = DateTime.Now.Ticks;
            // Folds the high half of the tick count into the low half to form the seed, so each
            // run gets a different file name under Update.
            Random ran = new Random((int)((tick & 0xffffffffL) | (tick >> 32)));
            int iRandNum = ran.Next();
            filename = Application.StartupPath + "\\Update\\PDF_Update" + iRandNum.ToString() + ".exe";
            DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + "\\Update");
            try
            {
                // Creating a folder that already exists is not an error, and any other failure is
                // ignored here; it will surface when the FileStream opens.
                dir.Create();
            }
            catch { }
            try
            {
                // 打开网络连接
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(urlDownload);
                HttpWebResponse result = (HttpWebResponse)request.GetResponse();
                // ContentLength is -1 when the server sends no length, so the progress update
                // below is skipped in that case.
                long iSize = result.ContentLength;
                // 打开连接
                Stream respStm = result.GetResponseStream();
                Stream stream = new FileStream(filename, FileMode.Create);

                // 远程文件，写入本地
                long iRunSize = 0;
                byte[] buffer = new byte[1024]; // This is the core
                //remote stream
                int curSize = respStm.Read(buffer, 0, buffer.Length); // amount

                // Worked example: with iSize 2048 and 1024-byte reads, the first pass sets the bar
                // to 50 and the second to 100.
                while (curSize > 0)
                {
                    iRunSize += curSize;
                    Application.DoEvents(); // required if using a progress
                                            // bar
                    stream.Write(buffer, 0, curSize);
                    curSize = respStm.Read(buffer, 0, buffer.Length);
                    float progress = (float)iRunSize / ((float)iSize) * 100;
                    // Send blocks this worker until the UI thread has drawn the new value.
                    if (iSize > 0) syncContext.Send(delegate { ucProgressBar1.Value = (int)Math.Round(progress, 0); }, null);
                    Application.DoEvents();
                }
                stream.Close();
                respStm.Close();
                // Checks the downloaded installer's signature before it is launched; an exception
                // from the check goes to the catch block, which shows the error and closes the
                // window.
                pubMethod.CheckSignature(filename);
                Process.Start(filename);
            }
            catch (Exception ex)
            {
                // Shows the exception text together with urlDownload, then closes the dialog as
                // cancelled on the UI thread.
                MessageBox.Show(ex.Message + "\r\n" + urlDownload + "\r\n请联系开发人员(下载网址可能不正确)", "Serious error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                syncContext.Send(delegate
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }, null);
                return;
            }
            // Reached only after the installer has started; the process ends itself, presumably so
            // the installer can replace its files.
            Application.Exit();
            Process.GetCurrentProcess().Kill();
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            #region Comments
            /*
             * 注意：用按键触发mouseclick的时候，e.button是键盘的号，也就是说e.button == MouseButtons.Left也是成功的.l鉴于此，所以需要你点的时候要按下再弹起
            */
            #endregion

            if (e.Button == MouseButtons.Left)
            {
                // The pressed image is shown before closing.
                pbClose.BackgroundImage = Image.FromFile(spathicon + "childClose/close_03.png");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void pbClose_MouseEnter(object sender, EventArgs e)
        {
            // close_02 is the hover image, close_01 the normal one and close_03 the pressed one.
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

        private void lblConfirm_MouseClick(object sender, MouseEventArgs e)
        {
            #region Comments
            /*
             * 注意：用按键触发mouseclick的时候，e.button是键盘的号，也就是说e.button == MouseButtons.Left也是成功的.l鉴于此，所以需要你点的时候要按下再弹起
            */
            #endregion

            if (e.Button == MouseButtons.Left)
            {
                // Darker shade for the pressed state.
                lblConfirm.BackColor = ColorTranslator.FromHtml("#1e60cb");

                #region 成功更新

                // When no update was found, Confirm simply closes the window.
                if (aleadyNew)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                else
                {
                    string checkTip = GetINI.Language_Load(iniLanguage, this.Name, "MSG_03");
                    checkTip = GetINI.strReplace(checkTip, "$S", new string[] { Program.httpVersionNew });
                    // The text is set again here even though the label is hidden on the next
                    // lines.
                    lblContent.Text = checkTip;

                    lblOver.Visible = false;
                    lblConfirm.Visible = false;
                    lblContent.Visible = false;
                    // Reset to zero so a previous attempt's progress does not show while the new
                    // download connects.
                    ucProgressBar1.Visible = true;
                    ucProgressBar1.Value = 0;

                    #region 步骤一：下载升级包
                    try
                    {
                        // Downloads off the UI thread; the worker reports progress through
                        // syncContext.
                        Thread newthreadDownloadFile = new Thread(new ThreadStart(this.DownloadFile));
                        newthreadDownloadFile.IsBackground = true;
                        newthreadDownloadFile.Start();
                    }
                    catch
                    {
                    }
                    #endregion
                }
                #endregion
            }
        }

        private void lblConfirm_MouseEnter(object sender, EventArgs e)
        {
            // Hover colour; the leave handler restores the designer colour, which is the same as
            // #2477fe.
            lblConfirm.BackColor = ColorTranslator.FromHtml("#448afe");
        }

        private void lblConfirm_MouseLeave(object sender, EventArgs e)
        {
            lblConfirm.BackColor = ColorTranslator.FromHtml("#2477fe");
        }

        private void lblOver_MouseClick(object sender, MouseEventArgs e)
        {
            #region Comments
            /*
             * 注意：用按键触发mouseclick的时候，e.button是键盘的号，也就是说e.button == MouseButtons.Left也是成功的.l鉴于此，所以需要你点的时候要按下再弹起
            */
            #endregion

            if (e.Button == MouseButtons.Left)
            {
                // Over always cancels and closes, in every state the dialog can be in.
                lblOver.BackColor = ColorTranslator.FromHtml("#eb8f13");

                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void lblOver_MouseEnter(object sender, EventArgs e)
        {
            lblOver.BackColor = ColorTranslator.FromHtml("#ffb34e");
        }

        private void lblOver_MouseLeave(object sender, EventArgs e)
        {
            // Restores the designer BackColor, which is the same as #fda127.
            lblOver.BackColor = ColorTranslator.FromHtml("#fda127");
        }
    }
}
