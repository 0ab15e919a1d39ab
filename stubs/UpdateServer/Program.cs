// Stand-in for the vendor's web servers that the WinForms program talks to (update-server.example, updates.example,
// update.example, pdftools.example, pdfshop.example, ...). The real servers can't be had; this one serves loopback
// connections on PORT as the HTTP proxy the program is pointed at (http_proxy=http://127.0.0.1:PORT), so it receives
// the program's requests for those hosts unchanged and nothing leaves the machine.
//   update checks (.../pdf/update/...)  -> {"version":"x","url":"http:\/\/...","how":"..."} from UpdateServer.ini
//                                          when x is newer than the version in the path, else {"status":"0"}
//   downloads (*.exe, /pdf/down/, pdfeditor, pdfocr) -> a generated file, sent in slices so progress can be seen
//   statistics calls and posts          -> logged to the log file and stdout
// Start: mono UpdateServer.exe PORT [key=value ...]   (keys as in UpdateServer.ini, e.g. version=3.0.0.0 fail=1)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, string> Data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string LogPath;

        public Server(int port, string logPath, params string[] settings)
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.ini");
            if (File.Exists(ini))
                Apply(File.ReadAllLines(ini));
            Apply(settings);
            LogPath = logPath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Get("log", "UpdateServer.log"));
            // Mono's listener takes requests for other hosts (proxy requests) only under the wildcard host, which it
            // binds on all addresses; Answer serves loopback connections only
            listener.Prefixes.Add("http://*:" + port + "/");
        }

        public void Apply(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.TrimStart().StartsWith(";"))
                    Data[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        private string Get(string key, string def)
        {
            string v;
            return Data.TryGetValue(key, out v) && v != "" ? v : def;
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Answer(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            HttpListenerResponse resp = ctx.Response;
            try
            {
                if (!IPAddress.IsLoopback(req.RemoteEndPoint.Address))
                {
                    resp.StatusCode = 403;
                    return;
                }
                string url = req.RawUrl; // a proxy request names the host: http://host/path
                string path = req.Url.AbsolutePath.ToLowerInvariant();
                if (req.HttpMethod == "POST")
                {
                    string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
                    Log("post " + url + " " + WebUtility.UrlDecode(body).Replace("\r", "").Replace("\n", "\\n"));
                    Send(resp, "ok");
                }
                else if (path.EndsWith(".exe") || path.StartsWith("/pdf/down/") || path.Contains("/pdfeditor/") || path.Contains("/pdfocr/"))
                {
                    Log("download " + url);
                    SendFile(resp, url);
                }
                else if (path.StartsWith("/pdf/update/"))
                {
                    bool statistics = req.Url.Host == "update.example";
                    Log((statistics ? "statistics " : "check ") + url);
                    // the path holds the caller's version: a newer one is offered, else "status" (no update)
                    Version asked = null, offered = new Version(Get("version", "3.0.1.0"));
                    foreach (string part in req.Url.AbsolutePath.Split('/'))
                        if (asked == null && part.Contains("."))
                            Version.TryParse(part, out asked);
                    if (Get("fail", "0") == "1")
                        resp.StatusCode = 500;
                    else if (asked != null && offered <= asked)
                        Send(resp, "{\"status\":\"0\"}");
                    else
                        Send(resp, "{\"version\":\"" + offered + "\",\"url\":\"http:\\/\\/" + req.Url.Host
                            + "\\/files\\/PDF_Update.exe\",\"how\":\"" + Get("how", "optional") + "\"}");
                }
                else
                {
                    Log("get " + url);
                    Send(resp, "<html><body>" + WebUtility.HtmlEncode(url) + "</body></html>");
                }
            }
            catch (Exception ex)
            {
                Log("error " + ex.Message);
            }
            finally
            {
                try { resp.Close(); } catch { }
            }
        }

        private static void Send(HttpListenerResponse resp, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            resp.ContentLength64 = b.Length;
            resp.OutputStream.Write(b, 0, b.Length);
        }

        private void SendFile(HttpListenerResponse resp, string url)
        {
            int size = int.Parse(Get("size", "524288"));
            int delay = int.Parse(Get("delay", "40"));
            byte[] slice = new byte[16384];
            byte[] text = Encoding.ASCII.GetBytes("stand-in download for " + url + "\n");
            for (int i = 0; i < slice.Length; i++)
                slice[i] = text[i % text.Length];
            resp.ContentType = "application/octet-stream";
            resp.ContentLength64 = size;
            for (int sent = 0; sent < size; sent += slice.Length)
            {
                resp.OutputStream.Write(slice, 0, Math.Min(slice.Length, size - sent));
                Thread.Sleep(delay);
            }
        }

        private void Log(string line)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + line;
            lock (this)
            {
                Console.WriteLine(line);
                File.AppendAllText(LogPath, line + Environment.NewLine);
            }
        }

        public static void Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: mono UpdateServer.exe PORT [key=value ...]");
                return;
            }
            string[] settings = new string[args.Length - 1];
            Array.Copy(args, 1, settings, 0, settings.Length);
            Server server = new Server(port, null, settings);
            server.Start();
            Console.WriteLine("stand-in server on 127.0.0.1:" + port + ", log " + server.LogPath);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
