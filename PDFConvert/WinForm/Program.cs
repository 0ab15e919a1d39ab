/*
 * Handles startup. Main records any file path passed by the shell in config, picks one of four
 * interface languages from config or the system culture, and sets the titles from Set.ini for that
 * language. RunForm then uses a named mutex so that only the first process opens frmMainInfo;
 * later processes send their file path to the running window through WM_COPYDATA and exit. On the
 * first run (RunCount missing or "0"), a process without administrator rights relaunches itself
 * with the runas verb instead of showing the form. The static fields are shared state read by
 * forms, such as mainTitle in frmClearListTips.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PDFConvert.bllBase;
using System.Text.RegularExpressions;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
namespace PDFConvert.WinForm
{ 
    public static class Program
    {
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Sequential layout mirrors the Win32 COPYDATASTRUCT. lpData is marshaled as an ANSI
        /// string, which is why the byte count in RunForm is taken from Encoding.Default.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        [DllImport("User32.dll")]
        private static extern int SendMessage(int hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

        [DllImport("User32.dll")]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        #region code
        public static string httpVersionCurrent = "3.0.0.0";
        public static string httpVersionNew = "";

        public static string httpMachineCode = "";

        public static string setupName = "pdf2word";
        /// <summary>
        /// Main always replaces mainTitle; mainTitleShort keeps this default unless a Set.ini title
        /// matches the version pattern further down.
        /// </summary>
        public static string mainTitle = "晨光PDF转换成Word转换器";
        public static string mainTitleShort = "晨光PDF转换成Word转换器V3.0";
        public static string progTitle = "";
        
        public static string iniLanguage = "";        
        // 当前系统版本
        public static string osVersion;
        /// <summary>
        /// Set once in RunForm by the first instance before frmMainInfo is created.
        /// </summary>
        public static bool appIsReg = false;
        public static bool apprunFirst = false;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {  
            string shellFile = "";

            // The shell-passed path is appended to whatever win_RigthMenuParams already holds.
            // Launching with a.pdf and then b.pdf leaves "a.pdf", the separator string, then
            // "b.pdf". Only args[0] is used.
            if (args.Length != 0)
            {
                string shellPaths = ini_config.read_ini("win_RigthMenuParams", "App");
                if (string.IsNullOrEmpty(shellPaths))
                {
                    shellPaths = args[0];
                }
                else
                {
                    shellPaths = shellPaths + "www.fenralix.com" + args[0];
                }

                ini_config ini = new ini_config("config.ini");
                ini.write_ini("win_RigthMenuParams", shellPaths, "App");

                shellFile = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A language set in config takes priority over the system culture; ToLower lets "EN"
            // or "JA" match the checks below.
            iniLanguage = (bllBase.ini_config.read_ini("language", "App")).ToLower();  // 先判断是否手动设置语言


            if (string.IsNullOrEmpty(iniLanguage))
            {
                // 没有手动设置语言, 根据操作系统语言自动判断
                // Falls back to the installed UI culture when the current culture name is empty,
                // as it is for the invariant culture.
                string language = System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToLower();
                if ((string.IsNullOrEmpty(language)) || string.Equals(language, ""))
                {
                    language = System.Globalization.CultureInfo.InstalledUICulture.Name.ToLower();
                }

                // Mapped by prefix: "en-us" gives "en", "ja-jp" gives "ja", "zh-tw" or "zh-hk"
                // gives "zh-tw", and any other name such as "zh-cn" or "de-de" gives "zh-cn".
                if (language.StartsWith("en"))
                {
                    language = "en";
                }
                else
                {
                    if (language.StartsWith("ja") || language.EndsWith("jp"))
                    {
                        language = "ja";
                    }
                    else
                    {
                        if (language.StartsWith("zh-tw") || language.StartsWith("zh-hk"))
                        {
                            language = "zh-tw";
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(language) || string.Equals(language, ""))
                            {
                                language = "zh-cn";
                            }
                            else
                            {
                                language = "zh-cn";
                            }
                        }
                    }
                }
                iniLanguage = language.ToLower();
            }
            else
            {
                // Config aliases are normalised: "jp" becomes "ja" and "zh-hk" becomes "zh-tw".
                // Anything outside the four supported codes, e.g. "fr", becomes "zh-cn".
                if (iniLanguage == "jp")
                {
                    iniLanguage = "ja";
                }
                else
                {
                    if (iniLanguage == "zh-hk")
                    {
                        iniLanguage = "zh-tw";
                    }
                }

                if (iniLanguage != "zh-tw" && iniLanguage != "ja" && iniLanguage != "en" && iniLanguage != "zh-cn")
                {
                    iniLanguage = "zh-cn";
                }
            } 

            // 读取名称
            IniFile ini2 = new IniFile(Application.StartupPath+@"\"+"Set.ini");

            string strHttpAppTitle = string.Empty;

            // Each language reads its own MainTitle_* key from the Install section; an empty
            // result leads to the fixed message in the else branch below.
            if (iniLanguage == "zh-cn")
            {
                strHttpAppTitle = ini2.IniReadValue("Install", "MainTitle_ChineseSimplified", "");
            }
            else
            {
                if (iniLanguage == "en")
                {
                    strHttpAppTitle = ini2.IniReadValue("Install", "MainTitle_English", "");
                }
                else
                {
                    if (iniLanguage == "ja")
                    {
                        strHttpAppTitle = ini2.IniReadValue("Install", "MainTitle_Japanese", "");
                    }
                    else
                    {
                        if (iniLanguage == "zh-tw")
                        {
                            strHttpAppTitle = ini2.IniReadValue("Install", "MainTitle_ChineseTraditional", "");
                        }
                        else
                        {
                            strHttpAppTitle = "";
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(strHttpAppTitle))
            {

                strHttpAppTitle = bllBase.Version.appReg(strHttpAppTitle);
                mainTitle = strHttpAppTitle;

                Match mh = Regex.Match(strHttpAppTitle, @"([\s\S]*?)" + "V" + httpVersionCurrent.Substring(0, 3));
                if (mh.Success)
                {
                    mainTitleShort = mh.Result("$1");
                }
            }
            else
            {
                mainTitle = "没有发现Set.ini里面的MainTitle对应语言名称";
            }
            RunForm(shellFile);

        }
        private static void RunForm(string inFileName_Mouse)
        {
            bool createdNew;
            // The mutex is named after the process, so a copy of the executable under another file
            // name gets its own mutex. When createdNew is true, initiallyOwned makes this process
            // the owner.
            Mutex mutex = new Mutex(true, Process.GetCurrentProcess().ProcessName, out createdNew);
            if (createdNew)
            {
                if ((new reg()).Is_Reg()) { appIsReg = true; } else { appIsReg = false; }

                string inRunCount = ini_config.read_ini("RunCount", "App");
                // A missing RunCount or "0" marks the first run, and only then is the
                // administrator check made.
                if (string.IsNullOrEmpty(inRunCount) || inRunCount == "0")
                {
                    apprunFirst = true;
                    // 第一次运行
                    WindowsIdentity current = WindowsIdentity.GetCurrent();
                    WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);

                    if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        Application.Run(new frmMainInfo());
                    }
                    else
                    {
                        // 创建启动对象
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        // 设置启动动作,确保以管理员身份运行
                        startInfo.UseShellExecute = true;
                        //指定当前工作目录
                        startInfo.WorkingDirectory = Environment.CurrentDirectory;
                        startInfo.FileName = Application.ExecutablePath;
                        // The runas verb needs UseShellExecute true and starts the same executable
                        // elevated. If Process.Start throws, for example when the elevation prompt
                        // is declined, the method returns without showing any form.
                        startInfo.Verb = "runas";
                        try
                        {
                            Process.Start(startInfo);
                        }
                        catch
                        {
                            return;
                        }
                        // Once the elevated copy has been started, this process shows nothing and
                        // exits.
                        Application.Exit();
                    }
 
                }
                else { Application.Run(new frmMainInfo()); }

                // Reached only after Application.Run returns, that is, after the main form closes;
                // the empty catch swallows a failed release.
                try { mutex.ReleaseMutex(); }
                catch { }
            }
            else
            {
                // In the second-instance branch, a launch without a file only shows the localized
                // message.
                string MSG_01 = GetINI.Language_Load(iniLanguage, "Program.cs", "MSG_01");
                string MSG_02 = GetINI.Language_Load(iniLanguage, "Program.cs", "MSG_02");

                if (string.IsNullOrEmpty(inFileName_Mouse))
                {
                    MessageBox.Show(MSG_02, MSG_01, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    try
                    {
                        // The running main window is looked up by the title stored under
                        // MainInfoText, lower-cased, so that window's text has to match this
                        // value.
                        string strMainInfo = ini_config.read_ini("MainInfoText", "App").ToLower();
                        int mainWindowHandle = FindWindow(null, strMainInfo);
                        if (mainWindowHandle != 0)
                        {
                            // 发到进程里去
                            byte[] arrByte = System.Text.Encoding.Default.GetBytes(inFileName_Mouse);
                            int length = arrByte.Length;
                        
                            COPYDATASTRUCT data;
                            data.dwData = (System.IntPtr)100;
                            data.lpData = inFileName_Mouse;
                            // cbData counts the ANSI bytes plus one for the terminating null, so a
                            // 10-byte path sends 11 bytes. dwData is set to 100 for the receiving
                            // window to compare against.
                            data.cbData = length + 1;
                            // SendMessage blocks until the running window has handled the message,
                            // so the path is delivered before this process exits.
                            SendMessage(mainWindowHandle, WM_COPYDATA, 0, ref data);
                        }
                    }
                    catch { }
                }

                // Every second instance exits with code 1, whether or not a window was found.
                System.Environment.Exit(1);
            }
        }
        #endregion code
    }
}
