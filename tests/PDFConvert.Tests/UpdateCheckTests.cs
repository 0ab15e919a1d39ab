using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.WinForm;
using Xunit;

namespace PDFConvert.Tests
{
    // frmCheckUpdate's update check against the stand-in of the vendor's server (stubs/UpdateServer), reached as the
    // proxy, the way the program reaches it through http_proxy.
    public class UpdateCheckTests
    {
        private const string Reply = "{\"version\":\"3.0.1.0\",\"url\":\"http:\\/\\/www.update-server.example\\/files\\/PDF_Update.exe\",\"how\":\"optional\"}";

        private static readonly FieldInfo UrlDownload = typeof(frmCheckUpdate).GetField("urlDownload", BindingFlags.NonPublic | BindingFlags.Static);

        // runs act against a stand-in started with these settings, reached as the proxy; returns the stand-in's log
        internal static string Serve(System.Action act, params string[] settings)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string logPath = Path.GetTempFileName();
            UpdateServer.Server server = new UpdateServer.Server(port, logPath, settings);
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            server.Start();
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
                act();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                server.Stop();
            }
            string log = File.ReadAllText(logPath);
            File.Delete(logPath);
            return log;
        }

        // runs the dialog's check on its own thread, as the dialog does, against a stand-in started with these
        // settings, with the version the quiet check at start may have found; returns the dialog's message and the
        // expected text of the given language key. The dialog's captions change on the dialog's thread only.
        private static string Check(string found, string key, out string expected, out string log, params string[] settings)
        {
            string text = null, wanted = null;
            log = Serve(() =>
            {
                Program.iniLanguage = "en";
                Program.httpVersionNew = found;
                UrlDownload.SetValue(null, null);
                using (frmCheckUpdate frm = new frmCheckUpdate())
                {
                    bool offThread = false;
                    Thread ui = Thread.CurrentThread;
                    frm.Controls["lblContent"].TextChanged += (s, e) => offThread |= Thread.CurrentThread != ui;
                    Thread check = new Thread(frm.checkVersion);
                    check.Start();
                    while (check.IsAlive)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.False(offThread);
                    wanted = GetINI.strReplace(GetINI.Language_Load("en", "frmCheckUpdate", key), "$S", new string[] { Program.httpVersionNew });
                    text = frm.Controls["lblContent"].Text;
                }
            }, settings);
            expected = wanted;
            return text;
        }

        [Fact]
        public void NewerVersionIsOffered()
        {
            string expected, log;
            string text = Check("", "MSG_03", out expected, out log, "version=3.0.1.0", "fail=0");
            Assert.Equal("3.0.1.0", Program.httpVersionNew);
            Assert.Equal(expected, text);
            Assert.Contains("check http://www.update-server.example/pdf/update/" + Program.httpVersionCurrent + "/", log);
        }

        [Fact]
        public void SameVersionIsUpToDate()
        {
            string expected, log;
            string text = Check("", "MSG_02", out expected, out log, "version=" + Program.httpVersionCurrent, "fail=0");
            Assert.Equal("", Program.httpVersionNew);
            Assert.Equal(expected, text);
            Assert.Contains("check http://www.update-server.example/", log);
        }

        [Fact]
        public void FailedReplyOffersNothing()
        {
            string expected, log;
            string text = Check("", "MSG_02", out expected, out log, "fail=1");
            Assert.Equal("", Program.httpVersionNew);
            Assert.Equal(expected, text);
        }

        [Fact]
        public void VersionFoundAtStartStillGetsItsDownloadUrl()
        {
            string expected, log;
            string text = Check("3.0.1.0", "MSG_03", out expected, out log, "version=3.0.1.0", "fail=0");
            Assert.Equal(expected, text);
            Assert.Equal("http://www.update-server.example/files/PDF_Update.exe", UrlDownload.GetValue(null));
        }

        // The quiet check at start downloads the offered version; an installer without a valid signature is
        // neither offered nor kept (no signature can be checked under Mono, so here every download is refused)
        [Fact]
        public void QuietUpdateRefusesAnUnsignedDownload()
        {
            string update = Path.Combine(Application.StartupPath, "Update", "PDF_Update.exe");
            Program.httpVersionNew = "";
            List<string> shown = null;
            using (frmMainInfo frm = new frmMainInfo())
            {
                string log = Serve(() => shown = Modal.Run(() => Modal.Call(frm, "DownloadFile_Quiet")), "version=3.0.1.0", "fail=0", "size=2048", "delay=0");
                Assert.Contains("download http://updates.example/files/PDF_Update.exe", log);
            }
            Assert.DoesNotContain(shown, f => f.StartsWith("frmAutoUpdate|"));
            Assert.False(File.Exists(update));
        }

        // The add-on download dialog fetches on its own thread and closes on the dialog's thread; an installer
        // without a valid signature ends it as a failed download does (here every download: no signature check)
        [Fact]
        public void DownloadDialogChangesItselfOnItsOwnThread()
        {
            Program.iniLanguage = "en";
            using (frmDownloadTip dt = new frmDownloadTip { urlDownload = "http://www.pdftools.example/pdf/down/", softName = "addon", ifRandom = true })
            {
                bool offThread = false;
                Thread ui = Thread.CurrentThread;
                dt.FormClosing += (s, e) => offThread |= Thread.CurrentThread != ui;
                DialogResult result = DialogResult.None;
                string log = Serve(() => Modal.Run(() => result = dt.ShowDialog(), f => { }), "size=2048", "delay=0");
                Assert.Contains("download http://www.pdftools.example/pdf/down/", log);
                Assert.Equal(DialogResult.Cancel, result);
                Assert.False(offThread);
            }
        }

        [Fact]
        public void ReplyIsSplitIntoItsFields()
        {
            Assert.Equal("3.0.1.0", pubMethod.remoteInfoSplit(Reply, "version", "string"));
            Assert.Equal("http://www.update-server.example/files/PDF_Update.exe", pubMethod.remoteInfoSplit(Reply, "url", "string").Replace("\\", ""));
            Assert.Equal("optional", pubMethod.remoteInfoSplit(Reply, "how", "string"));
            Assert.Equal("5", pubMethod.remoteInfoSplit("{\"size\":5,\"how\":\"force\"}", "size", "num"));
        }
    }
}
