/*
 * Runs the WPF converters end to end without the UI. Each test writes its inputs into a fresh
 * temporary directory and builds rows as the list would. It hands them to
 * FileConvertChannel.Singleton, waits for the end-of-run event, then checks statuses and output
 * files. Transffer.sm_bReg selects member or non-member limits and is restored in Dispose. PdfPig
 * writes and reads back the PDFs, PdfSharp encrypts one, and the Open XML SDK opens the Word
 * output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using DocumentFormat.OpenXml.Packaging;
using PDFConvert.Common;
using PDFConvert.Common.Enums;
using PDFConvert.Common.Models;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using ValdeLia.Utility;
using Xunit;

namespace PDFConvert.Tests
{
    // The WPF program's converters and conversion queue (PDFConvert.Common and FileConvertChannel, which use no WPF
    // type, compiled in from the WPF project): rows go through FileConvertChannel as PageFileList hands them over.
    public class WpfChannelTests : IDisposable
    {
        /// <summary>
        /// Unique per instance, so outputs of one test never satisfy another test's file globs.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "wpf-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before any test changes it; the channel singleton outlives the test instance.
        /// </summary>
        readonly bool wasReg = Transffer.sm_bReg;

        public WpfChannelTests()
        {
            Directory.CreateDirectory(dir);
            // With OutMode "0" the tests expect each output in the source file's directory
            // (FileConvertPath equals dir).
            SystemInfos.Singleton.OutMode = "0";
        }

        public void Dispose()
        {
            Transffer.sm_bReg = wasReg;
            Directory.Delete(dir, true);
        }

        // a PDF whose page n reads "<name> page n"
        string Pdf(string name, int pages)
        {
            // Builds one A4 page per number in Helvetica. For example, Pdf("report", 7) writes
            // report.pdf whose pages read "report page 1" to "report page 7".
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int n = 1; n <= pages; n++)
                builder.AddPage(PageSize.A4).AddText(name + " page " + n, 12, new PdfPoint(50, 750), font);
            string path = Path.Combine(dir, name + ".pdf");
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        static string[] PdfText(string pdf)
        {
            // Returns one string per page, joining its letters. For a page built by Pdf this is
            // exactly its single line.
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
                return doc.GetPages().Select(p => string.Concat(p.Letters.Select(l => l.Value))).ToArray();
        }

        // a row as PageFileList.AddFiles makes it, with its page count read as LoadDocumentPages does
        static ItemInfomation Row(ConvertFormat format, string path, string range = "全部")
        {
            // The default range "全部" produces an empty Pagelist in InitPageList (see the
            // page-range test), and the channel picks up rows marked Waiting.
            ItemInfomation item = new ItemInfomation { SourceFilePath = path, Status = StatusType.Waiting, PageRangSave = range, Converter = ConvertFactory.CreateConvert(format) };
            // GetPageCount reports failures as numbers: -2 for an unreadable file and -1 for an
            // encrypted one without the right password.
            item.TotalPages = item.Converter.GetPageCount(item);
            item.TotalPagesStr = item.TotalPages.ToString();
            return item;
        }

        // starts a job and waits for the channel's end of run (EndConverted with sender false)
        static void RunAndWait(Action start)
        {
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                // The channel raises EndConverted with a bool sender, and only false marks the end
                // of the whole run.
                EventHandler end = (sender, e) => { if (!(bool)sender) done.Set(); };
                // Subscribed before start so a fast run cannot finish first. It is removed in
                // finally because the singleton would otherwise keep calling a disposed event.
                FileConvertChannel.Singleton.EndConverted += end;
                try
                {
                    start();
                    // The two-minute cap makes a run that never ends fail instead of hanging the
                    // suite.
                    Assert.True(done.Wait(TimeSpan.FromMinutes(2)));
                }
                finally
                {
                    FileConvertChannel.Singleton.EndConverted -= end;
                }
            }
            Assert.True(FileConvertChannel.Singleton.IsFinished);
        }

        [Fact]
        public void PdfSplit_NonMember_GetsOnlyTheFirstFivePages()
        {
            Transffer.sm_bReg = false;
            // Seven pages and non-member status: the limit of five applies.
            ItemInfomation item = Row(ConvertFormat.PDFSplit, Pdf("report", 7));
            bool started = false;
            EventHandler start = (sender, e) => started = true;
            FileConvertChannel.Singleton.StartConverted += start;
            RunAndWait(() => FileConvertChannel.Singleton.AddConvert(new[] { item }));
            FileConvertChannel.Singleton.StartConverted -= start;

            Assert.True(started);
            Assert.Equal(7, item.TotalPages);
            Assert.Equal(StatusType.Success, item.Status);
            Assert.Equal(dir, item.FileConvertPath);
            string[] parts = Directory.GetFiles(dir, "report_*.pdf").OrderBy(f => f).ToArray();
            // Ordinal sorting matches page order here because all numbers are single digits. Pages
            // 6 and 7 produce no file.
            Assert.Equal(Enumerable.Range(1, 5).Select(n => "report_" + n + ".pdf"), parts.Select(Path.GetFileName));
            Assert.Equal("report page 3", Assert.Single(PdfText(parts[2])));
        }

        [Fact]
        public void PdfSplit_Member_GetsEveryPageOfItsRange()
        {
            Transffer.sm_bReg = true;
            // The full-width comma is accepted as a separator. Files are named by page number, not
            // by position in the range, giving book_2, book_3 and book_8.
            ItemInfomation item = Row(ConvertFormat.PDFSplit, Pdf("book", 9), "8，2-3");
            RunAndWait(() => FileConvertChannel.Singleton.AddConvert(item));

            Assert.Equal(StatusType.Success, item.Status);
            Assert.Equal(new[] { "book_2.pdf", "book_3.pdf", "book_8.pdf" }, Directory.GetFiles(dir, "book_*.pdf").Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void PdfMerge_OnePdfOfAllRows_FivePagesOfEachForNonMembers()
        {
            Transffer.sm_bReg = false;
            ItemInfomation first = Row(ConvertFormat.MergePdf, Pdf("first", 2)), second = Row(ConvertFormat.MergePdf, Pdf("second", 7));
            // The merge takes 2 pages of first and the first 5 of second's 7, so 7 pages in all.
            // The last one, index 6, reads "second page 5".
            RunAndWait(() => FileConvertChannel.Singleton.PDFMerge(new[] { first, second }));

            Assert.Equal(StatusType.Success, second.Status);
            // Every row of a merge points at the one merged file.
            Assert.Equal(first.FileConvertPath, second.FileConvertPath);
            string[] pages = PdfText(first.FileConvertPath);
            Assert.Equal(7, pages.Length);
            Assert.Equal("second page 5", pages[6]);
        }

        [Fact]
        public void PdfToWord_WritesADocxBesideTheSource()
        {
            // PDF2File is the value the menu tag "PDF2Word" parses to, and its output is the
            // source name with .docx.
            ItemInfomation item = Row(ConvertFormat.PDF2File, Pdf("letter", 2));
            RunAndWait(() => FileConvertChannel.Singleton.AddConvert(item));

            Assert.Equal(StatusType.Success, item.Status);
            Assert.Equal(Path.Combine(dir, "letter.docx"), item.FileConvertPath);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(item.FileConvertPath, false))
                Assert.Contains("letter page 2", doc.MainDocumentPart.Document.Body.InnerText);
        }

        [Fact]
        public void ImagesToWord_Merged_GivesOneWordFileForAllImages()
        {
            List<ItemInfomation> items = new List<ItemInfomation>();
            foreach (string name in new[] { "a.png", "b.png" })
            {
                string path = Path.Combine(dir, name);
                using (Bitmap bmp = new Bitmap(60, 40))
                {
                    // Different colours give the two PNGs different bytes, so the order check
                    // below can tell them apart.
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(name == "a.png" ? Color.Green : Color.Red);
                    bmp.Save(path, ImageFormat.Png);
                }
                items.Add(Row(ConvertFormat.ImagesToPDF, path));
            }
            Assert.Equal(1, items[0].TotalPages);

            // The true argument makes the image merge write Word instead of PDF. The output is
            // named after the first image, so both rows share a.docx.
            RunAndWait(() => FileConvertChannel.Singleton.MergeImageToPDF(items.ToArray(), true));

            Assert.All(items, item => Assert.Equal(StatusType.Success, item.Status));
            Assert.Equal(Path.Combine(dir, "a.docx"), items[1].FileConvertPath);
            Assert.Empty(Directory.GetFiles(dir, "*.pdf"));
            // the pictures, in list order, are the images' own bytes
            using (WordprocessingDocument doc = WordprocessingDocument.Open(items[0].FileConvertPath, false))
            {
                MainDocumentPart main = doc.MainDocumentPart;
                // Each embedded picture must equal its source PNG byte for byte, in list order.
                // ReadBytes(1 << 20) reads up to 1 MiB, far more than these images need.
                Assert.Equal(items.Select(item => File.ReadAllBytes(item.SourceFilePath)),
                    main.Document.Body.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Select(blip => new BinaryReader(main.GetPartById(blip.Embed).GetStream()).ReadBytes(1 << 20)));
            }
        }

        [Fact]
        public void UnreadableFile_FailsWithItsError_AndTheRunStillEnds()
        {
            string bad = Path.Combine(dir, "broken.pdf");
            File.WriteAllText(bad, "not a pdf");
            string badWord = Path.Combine(dir, "broken.docx");
            File.WriteAllText(badWord, "not a docx");
            // Both files carry the right extension but hold plain text, so only reading them can
            // reveal the problem.
            ItemInfomation item = Row(ConvertFormat.PDF2Excel, bad), word = Row(ConvertFormat.Word2PDF, badWord);
            // The PDF already fails while the row is built: -2 with Error set.
            Assert.Equal(-2, item.TotalPages);
            Assert.NotNull(item.Error);

            RunAndWait(() => FileConvertChannel.Singleton.AddConvert(new[] { item, word }));

            // the PDF fails Can_work; the Word file fails inside SaveConvert, reported through ErrorMessageEvent
            Assert.Equal(StatusType.Failed, item.Status);
            Assert.Equal(StatusType.Failed, word.Status);
            Assert.False(string.IsNullOrEmpty(item.Error.Message));
            Assert.False(string.IsNullOrEmpty(word.Error.Message));
        }

        [Fact]
        public void EncryptedPdf_NeedsItsPassword_ThenConverts()
        {
            string pdf = Pdf("locked", 3);
            using (PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
            {
                doc.SecuritySettings.UserPassword = "secret";
                doc.Save(pdf);
            }
            ItemInfomation item = Row(ConvertFormat.PDFSplit, pdf);
            // No password given, so the encrypted file reports -1.
            Assert.Equal(-1, item.TotalPages);
            item.Password = "wrong";
            Assert.Equal(-1, item.Converter.GetPageCount(item));
            item.Password = "secret";
            Assert.Equal(3, item.Converter.GetPageCount(item));

            RunAndWait(() => FileConvertChannel.Singleton.AddConvert(item));

            Assert.Equal(StatusType.Success, item.Status);
            // sm_bReg is not set here, but with three pages the five-page limit cannot change the
            // count.
            Assert.Equal(3, Directory.GetFiles(dir, "locked_*.pdf").Length);
        }

        [Fact]
        public void PageRange_IsSortedAndLimitedForNonMembers()
        {
            Transffer.sm_bReg = false;
            AbstractConvert convert = ConvertFactory.CreateConvert(ConvertFormat.PDF2Word);
            ItemInfomation item = new ItemInfomation { TotalPages = 10, PageRangSave = "8,2-3,3" };

            // From "8,2-3,3" over 10 pages the list is sorted with the duplicate 3 removed: 2, 3,
            // 8.
            convert.InitPageList(item, false);
            Assert.Equal(new[] { 2, 3, 8 }, item.Pagelist);
            // With true and sm_bReg false, pages past the fifth are dropped, so 8 goes.
            convert.InitPageList(item, true);
            Assert.Equal(new[] { 2, 3 }, item.Pagelist);
            item.PageRangSave = "全部";
            convert.InitPageList(item, false);
            Assert.Empty(item.Pagelist);
        }

        [Fact]
        public void EveryMenuTag_ParsesToAFormat_WithItsConverterAndFileTypes()
        {
            // the Tags of WinMain.xaml and the names PageFileList tests are the same formats
            Assert.Equal(ConvertFormat.PDF2File, (ConvertFormat)Enum.Parse(typeof(ConvertFormat), "PDF2Word"));
            Assert.Equal(ConvertFormat.MergePdf, (ConvertFormat)Enum.Parse(typeof(ConvertFormat), "PDFMerge"));
            Assert.Equal(ConvertFormat.ImagesToPDF, (ConvertFormat)Enum.Parse(typeof(ConvertFormat), "Image2Word"));
            string[] tags = { "PDF2Word", "PDF2Excel", "Word2PDF", "Excel2PDF", "PDFMerge", "PDFSplit", "Image2Word" };
            // The upper-case ".PDF" shows the extension check ignores case. GetFileExt lists
            // extensions in lower case without the dot.
            string[] accepted = { ".PDF", ".pdf", ".docx", ".xlsx", ".pdf", ".pdf", ".png" };
            for (int i = 0; i < tags.Length; i++)
            {
                ConvertFormat format = (ConvertFormat)Enum.Parse(typeof(ConvertFormat), tags[i]);
                AbstractConvert convert = ConvertFactory.CreateConvert(format);
                Assert.True(convert.ChekFileExt(accepted[i], format), tags[i]);
                Assert.Contains(accepted[i].ToLower().TrimStart('.'), convert.GetFileExt(format));
            }
            // A Word extension is refused for a conversion whose input is PDF.
            Assert.False(ConvertFactory.CreateConvert(ConvertFormat.PDF2Word).ChekFileExt(".docx", ConvertFormat.PDF2Word));
            Assert.Equal("Word", ConvertFactory.CreateConvert(ConvertFormat.Word2PDF).GetFileFormat(ConvertFormat.Word2PDF));
        }

        [Fact]
        public void Folders_GiveAllTheirFiles_AndAMissingFolderHasNoRight()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // Empty files are enough because only paths are gathered, not contents.
            File.WriteAllText(Path.Combine(dir, "sub", "x.pdf"), "");
            File.WriteAllText(Path.Combine(dir, "y.pdf"), "");

            // The search descends into sub, so both files count.
            Assert.Equal(2, FileConvertChannel.GetAllFiles(dir).Count);
            // A file path yields a list holding just that file.
            Assert.Equal(new[] { Path.Combine(dir, "y.pdf") }, FileConvertChannel.GetAllFiles(Path.Combine(dir, "y.pdf")));
            string message = "";
            Assert.True(FileConvertChannel.IsDirHaveRight(dir, ref message));
            // A missing folder returns false and fills message with the reason.
            Assert.False(FileConvertChannel.IsDirHaveRight(Path.Combine(dir, "missing"), ref message));
            Assert.NotEqual("", message);
        }
    }
}
