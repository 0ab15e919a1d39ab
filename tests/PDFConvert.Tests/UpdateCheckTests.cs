using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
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

        // runs the dialog's check against a stand-in started with these settings, with the version the quiet check at
        // start may have found; returns the dialog's message and the expected text of the given language key
        private static string Check(string found, string key, out string expected, out string log, params string[] settings)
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
                Program.iniLanguage = "en";
                Program.httpVersionNew = found;
                UrlDownload.SetValue(null, null);
                using (frmCheckUpdate frm = new frmCheckUpdate())
                {
                    frm.checkVersion();
                    expected = GetINI.strReplace(GetINI.Language_Load("en", "frmCheckUpdate", key), "$S", new string[] { Program.httpVersionNew });
                    return frm.Controls["lblContent"].Text;
                }
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                server.Stop();
                log = File.ReadAllText(logPath);
                File.Delete(logPath);
            }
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
