using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PDFConvert.bllConvert;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;
using Xunit;

namespace PDFConvert.Tests
{
    // the row menu's page setting (frmMainInfo.tsmiPageSet_Click) and its dialogs
    public class PageSettingTests
    {
        public PageSettingTests()
        {
            Program.iniLanguage = "en";
        }

        // the window in this function with one selected row "a.pdf" whose page-count cell reads pages
        static ListViewItem SelectedRow(frmMainInfo frm, Fconstant.FORMAT format, string pages)
        {
            typeof(frmMainInfo).GetField("format", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, format);
            frm.lviewFile.AddFile(new ItemInfomation("a.pdf"));
            ListViewItem row = frm.lviewFile.Items[0];
            row.SubItems[2].Text = pages;
            Assert.NotEqual(System.IntPtr.Zero, frm.lviewFile.Handle);
            row.Selected = true;
            Assert.Single(frm.lviewFile.SelectedItems);
            return row;
        }

        // the range chosen in the dialog is what the caller stores for the row and what the converter reads
        [Fact]
        public void ChosenRangeIsStoredForTheRow()
        {
            using (frmMainInfo frm = new frmMainInfo())
            {
                ListViewItem row = SelectedRow(frm, Fconstant.FORMAT.FPDFTOWORD, "10");
                var shown = Modal.Run(() => Modal.Call(frm, "tsmiPageSet_Click", null, null), f =>
                {
                    Assert.Equal(10, ((frmMain01Setting03)f).pageCount);
                    Assert.Equal("a.pdf", f.AccessibleName);
                    Modal.Field<TextBox>(f, "txtPage").Text = " 2－4，7 ";
                    Modal.Call(f, "SaveSetting");
                });
                Assert.Single(shown);
                Assert.Equal("2-4,7", row.SubItems[3].Text);
                Assert.Equal("2-4,7", ((ItemInfomation)row.Tag).pageRangeSave);
                var pages = typeof(Fpagenum).GetMethod("ParsePages", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { "2-4,7", 10 });
                Assert.Equal(new List<int> { 2, 3, 4, 7 }, pages);
            }
        }

        // merge mode: while the row's page count is still being read, the setting is refused with the window's
        // message, as in the other functions
        [Fact]
        public void CountNotYetReadIsRefusedInMergeMode()
        {
            using (frmMainInfo frm = new frmMainInfo())
            {
                SelectedRow(frm, Fconstant.FORMAT.FPSMERGE, "...");
                var shown = Modal.Run(() => Modal.Call(frm, "tsmiPageSet_Click", null, null));
                Assert.True(shown.Count == 1 && shown[0].Contains(PDFConvert.bllBase.GetINI.Language_Load("en", "frmMainInfo", "MSG_31")), string.Join("\n", shown));
            }
        }

        // a range outside the file is refused with the dialog's message; an empty one means all pages ("")
        [Fact]
        public void RangeOutsideTheFileIsRefused()
        {
            foreach (Form frm in new Form[] { new frmMain01Setting03 { pageCount = 10, Tag = "" }, new frmMain01Setting02 { pageCount = 10, Tag = "" } })
            {
                using (frm)
                {
                    Modal.Field<TextBox>(frm, "txtPage").Text = "8-12";
                    var shown = Modal.Run(() => Modal.Call(frm, "SaveSetting"));
                    Assert.True(shown.Count == 1 && shown[0].Contains("1 to 10"), string.Join("\n", shown));
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                    Modal.Field<TextBox>(frm, "txtPage").Text = "";
                    Assert.Empty(Modal.Run(() => Modal.Call(frm, "SaveSetting")));
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal("", frm.Tag);
                }
            }
        }
    }
}
