using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace PDFConvert.Tests
{
    // the main window's own jobs, through its handlers as the program joins them
    public class MainWindowTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "mainwin-" + Guid.NewGuid().ToString("N"));
        readonly string config = Path.Combine(Application.StartupPath, "config.ini");
        readonly string set = Path.Combine(Application.StartupPath, "Set.ini");
        readonly byte[] configBefore, setBefore;
        readonly string lang;

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            configBefore = File.Exists(config) ? File.ReadAllBytes(config) : null;
            setBefore = File.ReadAllBytes(set);
            Program.iniLanguage = "en";
            lang = (string)typeof(frmMainInfo).GetField("iniLanguage", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        public void Dispose()
        {
            if (configBefore != null) File.WriteAllBytes(config, configBefore); else File.Delete(config);
            File.WriteAllBytes(set, setBefore);
            Directory.Delete(dir, true);
        }

        string MakePdf(string name, int pages)
        {
            PdfDocumentBuilder b = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = b.AddStandard14Font(Standard14Font.Helvetica);
            for (int n = 1; n <= pages; n++)
            {
                b.AddPage(PageSize.A4).AddText("page " + n, 12, new UglyToad.PdfPig.Core.PdfPoint(50, 750), font);
            }
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, b.Build());
            return path;
        }

        // the strip's own Visible flag (the window itself is not shown here)
        static bool Shown(object frm, string name)
        {
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Modal.Field<Control>(frm, name));
        }

        string Msg(string key)
        {
            return GetINI.Language_Load(lang, "frmMainInfo", key);
        }

        // The program itself (Program.Main) takes the language from config.ini (alias "JP" -> ja), the title from
        // Set.ini [Install] MainTitle_Japanese, and the shown window records that title as MainInfoText
        [Fact]
        public void Start_takes_the_language_from_config_and_the_title_from_SetIni()
        {
            File.WriteAllText(config, "[App]\r\nlanguage=JP\r\nRunCount=1\r\nWordMode=2\r\n");
            string exe = Path.Combine(Application.StartupPath, "PDFConvert.exe");
            ProcessStartInfo psi = Type.GetType("Mono.Runtime") != null ? new ProcessStartInfo("mono", "\"" + exe + "\"") : new ProcessStartInfo(exe);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = dir;
            using (Process app = Process.Start(psi))
            {
                try
                {
                    for (int i = 0; i < 600 && ini_config.read_ini("MainInfoText", "App") == "" && !app.HasExited; i++) Thread.Sleep(100);
                    Assert.Equal("PDFコンバーター", ini_config.read_ini("MainInfoText", "App").Trim());
                }
                finally
                {
                    if (!app.HasExited) app.Kill();
                    app.WaitForExit(10000);
                }
            }
        }

        // A path stored by Program.Main in win_RigthMenuParams is queued when the window is shown; the
        // "start now?" question is answered No; the row shows the file name and then its page count
        [Fact]
        public void Path_from_the_command_line_is_queued_when_the_window_is_shown()
        {
            string pdf = MakePdf("shell.pdf", 3);
            new ini_config("config.ini").write_ini("win_RigthMenuParams", pdf, "App");
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                bool answered = false;
                var shown = Modal.Run(() =>
                {
                    Modal.Call(frm, "frmMainInfo_Shown", frm, EventArgs.Empty);
                    for (int i = 0; i < 300 && !(answered && frm.lviewFile.Items.Count == 1 && frm.lviewFile.Items[0].SubItems[2].Text == "3"); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                }, f => { f.DialogResult = DialogResult.No; answered = true; });
                Assert.True(shown.Count == 1 && shown[0].Contains(Msg("MSG_26")), string.Join("\n", shown));
                Assert.Equal(1, frm.lviewFile.Items.Count);
                Assert.Equal("shell.pdf", frm.lviewFile.Items[0].SubItems[1].Text);
                Assert.Equal("3", frm.lviewFile.Items[0].SubItems[2].Text);
                Assert.Equal(StatusType.Ready, ((ItemInfomation)frm.lviewFile.Items[0].Tag).Status);
                Assert.True(frm.diclst.ContainsKey(pdf));
                Assert.Equal("AlreadyRun", ini_config.read_ini("win_RigthMenuParams", "App"));
            }
        }

        // A dropped PDF is added; dropping it again and a file of another type is refused with their messages
        [Fact]
        public void Drop_refuses_a_duplicate_and_a_wrong_type()
        {
            string pdf = MakePdf("a.pdf", 2);
            string txt = Path.Combine(dir, "b.txt");
            File.WriteAllText(txt, "x");
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                Func<string[], System.Collections.Generic.List<string>> drop = files => Modal.Run(() => Modal.Call(frm, "lviewFile_DragDrop", frm.lviewFile,
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
                Assert.Empty(drop(new[] { pdf }));
                var shown = drop(new[] { pdf, txt });
                Assert.Equal(2, shown.Count);
                Assert.Contains(Msg("MSG_03"), shown[0]);
                Assert.Contains(Msg("MSG_10").Replace("$S", (string)Modal.Call(frm, "GetTaskName")), shown[1]);
                Assert.Equal(1, frm.lviewFile.Items.Count);
                Assert.Equal(new[] { pdf }, frm.diclst.Keys.ToArray());
            }
        }

        // The function labels switch the format and show the option strip of the function
        [Fact]
        public void Function_labels_show_their_option_strip()
        {
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                Modal.Call(frm, "MenuFunc_Click", Modal.Field<Control>(frm, "lblOimg"), null);
                Assert.Equal(Fconstant.FORMAT.OfficeToImg, Modal.Field<Fconstant.FORMAT>(frm, "format"));
                Assert.True(Shown(frm, "pnlImgPdf"));
                Assert.False(Shown(frm, "pnlPdfword"));
                Modal.Call(frm, "MenuFunc_Click", Modal.Field<Control>(frm, "lblPword"), null);
                Assert.Equal(Fconstant.FORMAT.FPDFTOWORD, Modal.Field<Fconstant.FORMAT>(frm, "format"));
                Assert.True(Shown(frm, "pnlPdfword"));
                Assert.False(Shown(frm, "pnlImgPdf"));
            }
        }

        // The start-up work (onlyRunOnce, on its own thread once the window is activated) leaves the page-range
        // cell's box and, in edit mode, the SDK download dialog to the window's thread, so that the box takes clicks
        // and keys and the dialog changes itself on the thread that shows it
        [Fact]
        public void Start_up_work_leaves_the_page_range_box_and_the_download_dialog_to_the_window()
        {
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                bool tipOnWindow = false;
                string log = UpdateCheckTests.Serve(() => Modal.Run(() =>
                {
                    Modal.Call(frm, "MainInfo_Activated", frm, EventArgs.Empty);
                    for (int i = 0; i < 300 && !Modal.Field<bool>(frm, "loadComplete"); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                }, f => tipOnWindow |= f is frmDownloadTip && !f.InvokeRequired), "size=65536", "delay=200", "fail=1");
                frm.isClose = true;
                Control box = Modal.Field<Control>(frm, "uctblPage");
                Assert.True(box.IsHandleCreated);
                Assert.False(box.InvokeRequired);
                Assert.Contains("download http://www.updates.example/pdf/update/ver2/pdfconverter/pdf2word/", log);
                Assert.True(tipOnWindow);
            }
        }

        // Starting with no output folder asks for one instead of failing; a merge list whose non-PDF row is
        // dropped keeps too few files and does not start
        [Fact]
        public void Start_refuses_no_output_folder_and_a_merge_left_with_one_PDF()
        {
            string jpg = Path.Combine(dir, "b.jpg");
            File.WriteAllText(jpg, "x");
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                frm.lviewFile.AddFile(new ItemInfomation(MakePdf("a.pdf", 1)) { pageRangeSave = "" });
                frm.lviewFile.AddFile(new ItemInfomation(jpg) { pageRangeSave = "" });
                typeof(frmMainInfo).GetField("loadComplete", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, true);
                var shown = Modal.Run(() => Modal.Call(frm, "startConversion"));
                Assert.True(shown.Count == 1 && shown[0].Contains(Msg("MSG_15")), string.Join("\n", shown));
                bool started = true;
                shown = Modal.Run(() => started = frm.GetPdfFile_Count(2, true));
                Assert.False(started);
                Assert.Equal(1, frm.lviewFile.Items.Count);
                Assert.Contains(Msg("MSG_17"), shown.Last());
            }
        }

        // Clearing asks with frmClearListTips; Cancel keeps the rows, OK empties the list
        [Fact]
        public void Clearing_the_list_asks_first()
        {
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                // the worker array that onlyRunOnce makes at start (clearListView waits for it)
                typeof(frmMainInfo).GetField("thread", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, new Thread[1]);
                string pdf = MakePdf("c.pdf", 1);
                Modal.Run(() => Modal.Call(frm, "lviewFile_DragDrop", frm.lviewFile,
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { pdf }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                var shown = Modal.Run(() => Modal.Call(frm, "lblClearlist_MouseClick", frm, left));
                Assert.True(shown.Count == 1 && shown[0].StartsWith("frmClearListTips|"), string.Join("\n", shown));
                Assert.Equal(1, frm.lviewFile.Items.Count);
                Assert.Single(frm.diclst);
                shown = Modal.Run(() => Modal.Call(frm, "lblClearlist_MouseClick", frm, left), f => f.DialogResult = DialogResult.OK);
                Assert.Single(shown);
                Assert.Empty(frm.lviewFile.Items);
                Assert.Empty(frm.diclst);
            }
        }
    }
}
