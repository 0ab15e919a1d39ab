/*
 * Shows a download dialog with a circular progress bar and a close button, fetches an installer on
 * a background thread and then optionally runs it, waits for it and deletes it. Callers set the
 * public fields before the form loads, because Load starts the worker, which reads them at once.
 * The worker downloads urlDownload into the Update folder under the startup path and reports
 * percent progress through syncContext. It then hides the close button, pauses, and runs the
 * installer steps selected by ifUnzip, ifRun and ifdel. Every exit path ends by closing the form
 * on the UI thread; a failed download also sets DialogResult to Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using PDFConvert.WinForm.Ucontrol;
using PDFConvert.bllSkinForm;
using PDFConvert.bllConvert;
using System.IO;
using System.Drawing;
using PDFConvert.bllBase;
using System.Threading;
using System.Net;

namespace PDFConvert.WinForm
{
    public partial class frmDownloadTip : SkinChild
    {
        /// <summary>
        /// Language code used for every localized lookup; the constructor falls back to the
        /// installed UI culture name when Program.iniLanguage is empty.
        /// </summary>
        string iniLanguage = string.Empty;
        string spath01 = string.Empty;
        ini_config ini = new ini_config("config.ini");
        string spathicon = string.Empty;
        /// <summary>
        /// Captured in the constructor, on the thread that builds the form, so the worker can run
        /// UI changes there with Send, which blocks the worker until each delegate finishes.
        /// </summary>
        SynchronizationContext syncContext = null;   // 界面线程, 下载线程经它改界面
        public frmDownloadTip()
        {
            iniLanguage = Program.iniLanguage;
            if (string.IsNullOrEmpty(iniLanguage))
            {
                iniLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;
            }
            InitializeComponent();
            syncContext = SynchronizationContext.Current;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            // Per-language folder under the startup directory, passed to xmlHandle to apply
            // localized form and label properties.
            spath01 = Application.StartupPath + @"\" + iniLanguage + @"\";
            xmlHandle xh = new xmlHandle(iniLanguage, spath01);
            xh.comPropertyForm(this.Name, this);
            this.Text = GetINI.Language_Load(iniLanguage, this.Name, "this.Text");
            //
            uctlTitle.Text = Program.mainTitle;
            xh.comPropertyLabel(this.Name, uctlTitle);
            //
            lblPrompt1.Text = GetINI.Language_Load(iniLanguage, "frmDownloadTip", "lblPrompt1");
            lblPrompt2.Text = GetINI.Language_Load(iniLanguage, "frmDownloadTip", "lblPrompt2");
            //
            spathicon = Application.StartupPath + @"/images/";

            pbClose.Top = 2;
            // Pins the 20-pixel-wide close button to the right edge, just below the top.
            pbClose.Left = this.Width - 20;
            //按钮背景图片
            pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_01.png");

            // Centers the 150-pixel progress bar horizontally; for a 340-pixel-wide form that
            // gives (340 - 150) / 2 = 95.
            ucProgressBarCircular2_1.Left = (this.Width - ucProgressBarCircular2_1.Width) / 2;
            //
            lblPrompt1.Left = (this.Width - lblPrompt1.Width) / 2;
            // Centering runs after the localized text is assigned, so it uses the label widths for
            // that text.
            lblPrompt2.Left = (this.Width - lblPrompt2.Width) / 2;
        }


        /// <summary>
        /// Settings read only by the worker thread; softName becomes the installer file name, and
        /// hasFile is the path polled after the installer runs.
        /// </summary>
        public string urlDownload = string.Empty;
        public string softName = string.Empty;
        public bool ifUnzip = false;
        public bool ifRun = false;
        public bool ifRandom = false;

        public string hasFile = string.Empty;

        /// <summary>
        /// When true, the downloaded installer is deleted at the end of the worker, and a failed
        /// delete is ignored.
        /// </summary>
        public bool ifdel = true;//安装完成后,是否删除安装包
        private string oldVersion = string.Empty;
        private string sRemoteInfo = string.Empty;
        private string filename = string.Empty;
        private void frmDownloadTip_Load(object sender, EventArgs e)
        {
            threadDownloadFile();
        }

        private void pbClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click cancels; the worker is a background thread, so closing the dialog
            // does not wait for it.
            if (e.Button == MouseButtons.Left)
            {
                pbClose.BackgroundImage = Image.FromFile(spathicon + @"childClose/close_03.png");
                this.DialogResult = DialogResult.Cancel;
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

        private void threadDownloadFile()
        {
            try
            {
                Thread thr = new Thread(new ThreadStart(DownloadFile));
                thr.IsBackground = true;
                // IsBackground keeps this thread from holding the process open after the last
                // foreground thread ends.
                thr.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 下载App
        /// </summary>
        private void DownloadFile()
        {
            DirectoryInfo updateroot = new DirectoryInfo(Application.StartupPath + @"\Update");

            try
            {
                updateroot.Create();
            }
            catch
            {

            }
            string upPath = string.Empty;
            //随机文件名
            if (ifRandom)
            {
                long lngTicks = DateTime.Now.Ticks;
                // Seeds from the tick count by ORing its low and high 32-bit halves, and the
                // result is appended to softName so repeated downloads get different file names.
                Random rndNum = new Random(unchecked((int)lngTicks) | unchecked((int)(lngTicks >> 32)));
                int code = rndNum.Next(); //生成随机数

                upPath = Application.StartupPath + @"\Update\" + softName + code + ".exe";
            }
            else
            {
                upPath = Application.StartupPath + @"\Update\" + softName + ".exe";
            }


            // Any failure in the download, the file write or the signature check lands in the
            // catch below, which cancels and closes the dialog.
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(urlDownload);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // ContentLength is -1 when the server sends no length, so progress is only pushed
                // when it is positive.
                long cl = response.ContentLength;

                Stream input = response.GetResponseStream();
                Stream output = new FileStream(upPath, FileMode.Create);

                long total = 0;
                Byte[] by = new byte[1024];
                int osize = input.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    total = osize + total;
                    Application.DoEvents();
                    output.Write(by, 0, osize);
                    osize = input.Read(by, 0, by.Length);
                    // Percent of bytes written so far; with cl = 3000 and total = 1000, res is
                    // 33.33, Round gives 33.3 and the int cast shows 33.
                    float res = (float)total / (float)cl * 100;
                    if (cl > 0) syncContext.Send(delegate { ucProgressBarCircular2_1.Value = (int)System.Math.Round(res, 1); }, null);
                    Application.DoEvents();
                }
                output.Close();
                input.Close();
                // Packages without a valid digital signature are treated like a failed download:
                // anything this throws goes to the catch that cancels the dialog.
                pubMethod.CheckSignature(upPath);   //没有有效数字签名的安装包同下载失败

                // The close button is hidden once the package is verified, so the remaining
                // install steps can't be cancelled from this dialog.
                syncContext.Send(delegate { pbClose.Visible = false; }, null);
            }
            catch
            {
                syncContext.Send(delegate
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }, null);
                return;
            }

            Thread.Sleep(5000);
            if (ifUnzip)
            {
                try
                {
                    // ExecuteDos reports "fail" instead of throwing, so the result is turned into
                    // an exception to reach the warning below, after which the application exits
                    // and the process is killed.
                    if (ExecuteDos(upPath) == "fail") throw new InvalidOperationException(upPath);
                }
                catch
                {
                    //无法操作.
                    string msg_01 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_01");//提示
                    string msg_02 = GetINI.Language_Load(iniLanguage, this.Name, "MSG_02");//无法更新

                    MessageBox.Show(msg_02, msg_01, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    Application.Exit();
                    Process current = Process.GetCurrentProcess();
                    current.Kill();
                    syncContext.Send(delegate { this.Close(); }, null);
                }

                //必须等待安装文件存在，否则文件过大会报错（最多等60秒，安装被取消或装到别处时不会一直等下去）
                for (int wait = 0; wait < 60; wait++)
                {
                    // Polls hasFile once a second, at most 60 times; an empty hasFile never
                    // exists, so the loop then always waits the full 60 seconds.
                    if (File.Exists(hasFile) == false)
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Runs independently of ifUnzip, so with both set the package is started twice.
            if (ifRun)
            {
                try
                {
                    RunEXE(upPath);
                }
                catch
                {
                    syncContext.Send(delegate { this.Close(); }, null);
                }
            }
            //程序必须要等待5秒钟才能删除下载缓存，否则程序会报错。
            Thread.Sleep(5000);
            // Deletion follows the second five-second pause, giving a launched installer time to
            // release the file.
            if (ifdel)
            {
                try
                {
                    File.Delete(upPath);
                }
                catch
                {

                }
            }

            syncContext.Send(delegate { this.Close(); }, null);
        }

        /// <summary>
        /// 启动安装包并等待其结束
        /// </summary>
        /// <param name="dosCommand">安装包路径</param>
        /// <returns>成功返回"success"，失败返回"fail"</returns>
        private string ExecuteDos(string dosCommand)
        {
            // Returns "success" whenever the process starts and WaitForExit returns, whatever its
            // exit code; any exception from starting or waiting yields "fail".
            string flag = string.Empty;
            Process process = new Process();        //创建进程对象

            try
            {
                //设定程序名
                process.StartInfo.FileName = dosCommand;
                //使用Shell启动，需要时可请求管理员权限
                process.StartInfo.UseShellExecute = true;
                //启动
                process.Start();
                //等待安装程序结束
                process.WaitForExit();
                // WaitForExit blocks the worker thread for as long as the installer runs, so the
                // dialog stays open until then.
                process.Close();

                flag = "success";
            }
            catch
            {
                flag = "fail";
            }
            return flag;
        }

        /// <summary>
        /// 运行exe
        /// </summary>
        /// <param name="filepath"></param>
        private void RunEXE(string filepath)
        {
            try
            {
                Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = filepath;
                // Starts the package with its own folder, the Update directory, as working
                // directory, and does not wait for it to exit.
                p.StartInfo.WorkingDirectory = Path.GetDirectoryName(filepath);
                p.Start();

                MessageBox.Show("已经启动");
            }
            catch (Exception ex)
            {
                // Exceptions are reported in a message box here and not rethrown, so the caller
                // continues to the delete step.
                MessageBox.Show("运行安装包出错：" + ex.Message);
            }
        }
    }
}
