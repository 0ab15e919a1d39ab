/*
 * Checks that an unregistered copy stays unregistered through three routes: the code stored by
 * reg, frmRegDlg's Enter handler, and frmMainInfo's merge button. Each test gets a new instance,
 * whose constructor sets the language to "en" and clears Program.appIsReg. Dispose writes back the
 * RegCode that was in config.ini when the instance was built, restores PATH and deletes the
 * temporary bin directory. The UI tests invoke private handlers and read the texts that Modal.Run
 * returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;
using Xunit;

namespace PDFConvert.Tests
{
    // the licence check: the vendor's code is not part of this source, so no entry is the registration code
    public class RegistrationTests : IDisposable
    {
        /// <summary>
        /// Read at construction, before any test writes a code, so Dispose can restore the original
        /// value.
        /// </summary>
        readonly string stored = ini_config.read_ini("RegCode", "App");
        readonly string path = Environment.GetEnvironmentVariable("PATH");
        readonly string bin = Path.Combine(Path.GetTempPath(), "c-" + Guid.NewGuid().ToString("N"));

        public RegistrationTests()
        {
            Program.iniLanguage = "en";
            Program.appIsReg = false;
        }

        public void Dispose()
        {
            new ini_config("config.ini").write_ini("RegCode", stored, "App");
            Environment.SetEnvironmentVariable("PATH", path);
            if (Directory.Exists(bin)) Directory.Delete(bin, true);
        }

        [Fact]
        public void StoredWrongOrEmptyCodeLeavesTheCopyUnregistered()
        {
            reg r = new reg();
            // Two separate instances give the same machine code, so the code derived from it is
            // stable for the comparisons below.
            Assert.Equal(r.machine_code, new reg().machine_code);
            foreach (string code in new[] { "", "0123456789ABCDEF0123", r.machine_code })
            {
                // Precondition: no candidate may equal the code derived for this machine, or
                // Is_Reg would rightly return true.
                Assert.NotEqual(code, r.get_reg_code(r.machine_code));
                // Storing succeeds for any text, including empty, so the refusal can only come
                // from Is_Reg reading the stored value back.
                Assert.True(r.write_reg_code(code));
                Assert.Equal(code, ini_config.read_ini("RegCode", "App"));
                Assert.False(r.Is_Reg());
            }
        }

        // frmRegDlg's own check (Enter in the code box): refused with its message, nothing stored, the buy page handed
        // to the browser (here a stand-in browser first in PATH that logs the address)
        [Fact]
        public void RegistrationDialogRefusesAWrongOrEmptyCode()
        {
            Directory.CreateDirectory(bin);
            string log = Path.Combine(bin, "opened.log");
            foreach (string browser in new[] { "xdg-open", "iexplore.exe" })
            {
                // Each script appends its arguments to the log, so whichever of the two names the
                // dialog launches records the address it was given.
                File.WriteAllText(Path.Combine(bin, browser), "#!/bin/sh\necho \"$*\" >> '" + log + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, browser)).WaitForExit();
            }
            // The colon separator is the Unix PATH form, and placing bin first makes these scripts
            // win over any real browser.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            new ini_config("config.ini").write_ini("RegCode", "", "App");
            Program.httpMachineCode = new reg().machine_code;
            foreach (string code in new[] { "WRONG-CODE-1234", "" })
            {
                using (frmRegDlg dlg = new frmRegDlg())
                {
                    Modal.Field<TextBox>(dlg, "txtRegCode").Text = code;
                    var shown = Modal.Run(() => Modal.Call(dlg, "txtRegCode_KeyDown", dlg, new KeyEventArgs(Keys.Enter)));
                    string refused = GetINI.Language_Load(Program.iniLanguage, "frmRegDlg", "MSG_04");
                    Assert.True(shown.Count == 1 && shown[0].Contains(refused), string.Join("\n", shown));
                    Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                }
                Assert.Equal("", ini_config.read_ini("RegCode", "App"));
                Assert.False(new reg().Is_Reg());
            }
            // The browser is launched without being awaited, so this polls up to 50 × 100 ms = 5 s
            // for two lines, one per refused code.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) Thread.Sleep(100);
            Assert.All(File.ReadAllLines(log), url => Assert.Equal("http://www.pdfshop.example/pdf/buy/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode, url.Trim()));
        }

        // unregistered: a merge of more than 5 files is refused with the register/buy prompt, nothing starts
        [Fact]
        public void MergeOfMoreThanFiveFilesShowsTheRegisterPrompt()
        {
            using (frmMainInfo frm = new frmMainInfo())
            {
                // Sets the private format field to merge so the click takes the merge path.
                typeof(frmMainInfo).GetField("format", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, Fconstant.FORMAT.FPSMERGE);
                for (int i = 0; i < 6; i++)
                {
                    // Six rows is one over the five-file limit, and the files need not exist
                    // because nothing should be opened.
                    frm.lviewFile.AddFile(new ItemInfomation(i + ".pdf"));
                }
                var shown = Modal.Run(() => Modal.Call(frm, "picStartconvert_MouseClick", frm, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.True(shown.Count == 1 && shown[0].StartsWith("frmRegMerge|"), string.Join("\n", shown));
                Assert.Equal(6, frm.lviewFile.Items.Count);
                // Every row still Ready shows that no conversion started after the prompt.
                Assert.All(frm.lviewFile.Items.Cast<ListViewItem>(), row => Assert.Equal(StatusType.Ready, ((ItemInfomation)row.Tag).Status));
            }
        }
    }
}
