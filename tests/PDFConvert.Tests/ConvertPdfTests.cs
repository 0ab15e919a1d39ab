using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using NPOI.XSSF.UserModel;
using PDFConvert.bllConvert;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using Convert = PDFConvert.bllConvert.Convert;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PDFConvert.Tests
{
    // PDF -> Word/Excel/PPT/HTML/TXT/image through Convert as frmMainInfo.WorkThread calls it (mostly without the window: form null)
    public class ConvertPdfTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pdfconv-" + Guid.NewGuid().ToString("N"));

        public ConvertPdfTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // a PDF of `pages` pages; page n has "Hello page n" and a two-column row "Apple 12"
        string MakePdf(int pages)
        {
            PdfDocumentBuilder b = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = b.AddStandard14Font(Standard14Font.Helvetica);
            for (int n = 1; n <= pages; n++)
            {
                PdfPageBuilder page = b.AddPage(PageSize.A4);
                page.AddText("Hello page " + n, 14, new PdfPoint(50, 750), font);
                page.AddText("Apple", 12, new PdfPoint(50, 700), font);
                page.AddText("12", 12, new PdfPoint(300, 700), font);
            }
            string path = Path.Combine(dir, "in" + pages + ".pdf");
            File.WriteAllBytes(path, b.Build());
            return path;
        }

        // runs one row as the worker does; returns the converter
        Convert Run(string input, Fconstant.FORMAT format, string pageRange = "", List<string> errors = null)
        {
            Convert conv = new Convert(input, Path.Combine(dir, "out"), format, null);
            conv.ErrorMessageEvent += (s, e) => (errors ?? throw new Exception(e.message)).Add(e.message);
            ListViewItem item = new ListViewItem { Tag = new ItemInfomation(input) { pageRangeSave = pageRange } };
            Assert.True(conv.Can_work());
            conv.SaveConvert(null, Path.GetExtension(input), item);
            conv.Close();
            if (errors == null) Assert.Equal(conv.OutputPath, ((ItemInfomation)item.Tag).FileFullConvertPath);
            return conv;
        }

        // the window's worker (frmMainInfo.WorkThread) converts the queued row beside its source, in the row's own
        // "convert to" choice over the window's function, asking for the password of an encrypted PDF with
        // frmPasswordDlg; the row ends Done with FileFullConvertPath on the result
        [Fact]
        public void Worker_converts_a_row_of_the_window()
        {
            string pdf = Path.Combine(dir, "locked.pdf");
            using (PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(MakePdf(2), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                doc.SecuritySettings.UserPassword = "secret";
                doc.Save(pdf);
            }
            Program.iniLanguage = "en";
            using (frmMainInfo frm = new frmMainInfo())
            {
                IntPtr handle = frm.Handle;
                typeof(frmMainInfo).GetField("format", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, Fconstant.FORMAT.FPDFTOHTML);
                typeof(frmMainInfo).GetField("outFolderSelect", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, "rbtnDirectoryO");
                // a row whose file is gone and one whose file another program holds come first: the worker tells of
                // each and goes on to the next row
                string busy = MakePdf(1);
                frm.lviewFile.AddFile(new ItemInfomation(Path.Combine(dir, "gone.pdf")) { pageRangeSave = "" });
                frm.lviewFile.AddFile(new ItemInfomation(busy) { pageRangeSave = "" });
                frm.lviewFile.AddFile(new ItemInfomation(pdf) { pageRangeSave = "", ConvertFormat = "File2TXT" });
                ItemInfomation info = (ItemInfomation)frm.lviewFile.Items[2].Tag;
                info.Status = StatusType.Start;
                foreach (ListViewItem row in frm.lviewFile.Items)
                    frm.fileQueue.Enqueue(row);
                FileStream held = new FileStream(busy, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                Thread worker = new Thread(() => Modal.Call(frm, "WorkThread", 0)) { IsBackground = true };
                bool tipsSeen = false;
                List<string> shown = Modal.Run(() =>
                {
                    worker.Start();
                    for (int i = 0; i < 300 && !(info.Status == StatusType.Done && tipsSeen); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    frm.isClose = true;
                }, f =>
                {
                    if (f is frmPasswordDlg) { ((frmPasswordDlg)f).new_password = "secret"; f.DialogResult = DialogResult.OK; }
                    else { tipsSeen |= f is frmRegTips; f.DialogResult = DialogResult.Cancel; }
                });
                worker.Join(5000);
                held.Close();
                Assert.Contains(PDFConvert.bllBase.GetINI.Language_Load("en", "frmMainInfo", "MSG_20"), shown[0]);
                Assert.Contains(Path.GetFileName(busy), shown[1]);
                Assert.Equal("frmPasswordDlg", shown[2].Split('|')[0]);
                // an unregistered copy shows the register notice after the conversion
                Assert.True(tipsSeen);
                Assert.Equal(StatusType.Done, info.Status);
                Assert.False(info.HasError);
                Assert.Contains("Hello page 2", File.ReadAllText(Path.Combine(dir, "locked.txt")));
                Assert.Equal(Path.Combine(dir, "locked.txt"), info.FileFullConvertPath);
            }
        }

        [Fact]
        public void PdfToWord_docx_has_text_and_a_page_break_per_page()
        {
            Convert conv = Run(MakePdf(2), Fconstant.FORMAT.FPDFTOWORD);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(conv.OutputPath, false))
            {
                string text = doc.MainDocumentPart.Document.Body.InnerText;
                Assert.Contains("Hello page 1", text);
                Assert.Contains("Hello page 2", text);
                Assert.Single(doc.MainDocumentPart.Document.Body.Descendants<W.Break>());
            }
            Assert.Equal("2", Fpagenum.filePageCountGet(conv.OutputPath));
        }

        // the window's doc (RTF) and view-mode options: one paragraph per line of the page
        [Fact]
        public void PdfToWord_doc_in_view_mode_keeps_the_lines()
        {
            Program.iniLanguage = "en";
            using (frmMainInfo frm = new frmMainInfo())
            {
                frm.rbtnDoc.Checked = true;
                frm.rbtnView.Checked = true;
                Convert conv = new Convert(MakePdf(2), Path.Combine(dir, "out"), Fconstant.FORMAT.FPDFTOWORD, frm);
                conv.SaveConvert(frm, ".pdf", null);
                string rtf = File.ReadAllText(conv.OutputPath);
                Assert.EndsWith(".doc", conv.OutputPath);
                Assert.StartsWith(@"{\rtf1", rtf);
                Assert.Contains(@"Hello page 2\par", rtf);
                Assert.Contains(@"Apple 12\par", rtf);
            }
        }

        [Fact]
        public void PdfToExcel_lays_text_into_rows_and_columns()
        {
            Convert conv = Run(MakePdf(2), Fconstant.FORMAT.FPDFTOEXCEL);
            using (FileStream fs = File.OpenRead(conv.OutputPath))
            {
                XSSFWorkbook book = new XSSFWorkbook(fs);
                Assert.Equal(2, book.NumberOfSheets);
                Assert.Equal("Hello page 2", book.GetSheetAt(1).GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Apple", book.GetSheetAt(0).GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(12, book.GetSheetAt(0).GetRow(1).GetCell(1).NumericCellValue);
            }
        }

        [Fact]
        public void PdfToPpt_makes_a_slide_per_page()
        {
            Convert conv = Run(MakePdf(3), Fconstant.FORMAT.FPDFTOPPT);
            using (PresentationDocument ppt = PresentationDocument.Open(conv.OutputPath, false))
            {
                List<SlidePart> slides = ppt.PresentationPart.SlideParts.ToList();
                Assert.Equal(3, slides.Count);
                Assert.Contains("Hello page", slides[0].Slide.InnerText);
            }
            Assert.Equal("3", Fpagenum.filePageCountGet(conv.OutputPath));
        }

        [Fact]
        public void PdfToHtml_and_PdfToTxt_keep_the_text_of_the_page_range()
        {
            string pdf = MakePdf(3);
            string html = File.ReadAllText(Run(pdf, Fconstant.FORMAT.FPDFTOHTML).OutputPath);
            Assert.Contains("Hello page 3", html);
            string txt = File.ReadAllText(Run(pdf, Fconstant.FORMAT.FPDFTOTXT, "2-3").OutputPath);
            Assert.DoesNotContain("page 1", txt);
            Assert.Contains("Hello page 2", txt);
            Assert.Contains("Hello page 3", txt);
        }

        [Fact]
        public void PdfToImage_writes_one_file_per_page_in_the_chosen_format()
        {
            string pdf = MakePdf(2);
            try
            {
                Fconstant.pictureFormat = Fconstant.picFormat.JPG;
                string[] jpgs = Directory.GetFiles(Run(pdf, Fconstant.FORMAT.FPDFTOIMAGE).OutputPath, "*.jpg");
                Assert.Equal(2, jpgs.Length);
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(jpgs[0]))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
                }
                Fconstant.pictureFormat = Fconstant.picFormat.EMF;
                string emf = Directory.GetFiles(Run(pdf, Fconstant.FORMAT.FPDFTOIMAGE, "2").OutputPath, "*_2.emf").Single();
                Assert.Equal(0x464D4520, BitConverter.ToInt32(File.ReadAllBytes(emf), 40));
            }
            finally
            {
                Fconstant.pictureFormat = Fconstant.picFormat.pngFormat;
            }
        }

        [Fact]
        public void Unregistered_copy_converts_only_the_first_5_pages()
        {
            Program.appIsReg = false;
            string txt = File.ReadAllText(Run(MakePdf(7), Fconstant.FORMAT.FPDFTOTXT, "3-7").OutputPath);
            Assert.Contains("Hello page 5", txt);
            Assert.DoesNotContain("Hello page 6", txt);
            Assert.DoesNotContain("Hello page 2", txt);
        }

        [Fact]
        public void Wrong_password_is_reported_and_marks_the_row()
        {
            string pdf = Path.Combine(dir, "locked.pdf");
            using (PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(MakePdf(2), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                doc.SecuritySettings.UserPassword = "secret";
                doc.Save(pdf);
            }
            Assert.Equal("2", Fpagenum.filePageCountGet(pdf));
            List<string> errors = new List<string>();
            Convert conv = new Convert(pdf, Path.Combine(dir, "out"), Fconstant.FORMAT.FPDFTOTXT, null) { Password = "wrong" };
            conv.ErrorMessageEvent += (s, e) => errors.Add(e.message);
            ItemInfomation info = new ItemInfomation(pdf);
            Assert.True(conv.Can_work());
            conv.SaveConvert(null, ".pdf", new ListViewItem { Tag = info });
            Assert.Single(errors);
            Assert.True(info.HasError);

            conv = new Convert(pdf, Path.Combine(dir, "out"), Fconstant.FORMAT.FPDFTOTXT, null) { Password = "secret" };
            conv.SaveConvert(null, ".pdf", new ListViewItem { Tag = new ItemInfomation(pdf) });
            Assert.Contains("Hello page 2", File.ReadAllText(conv.OutputPath));
        }
    }
}
