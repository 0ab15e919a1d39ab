/*
 * Runs the PDF tools end to end: split, merge, decrypt, compress, image extraction and
 * Calibre-based e-book conversion. Each test builds its input here, mostly with Pdf(), which
 * writes uncompressed PdfSharp pages of labelled text and can add a password. Run converts one
 * file in a given format, with an optional callback to set fields such as MergeFiles or Password,
 * and returns the Convert object. Results are judged by the files at OutputPath, the page text
 * read back with PdfText, and the errors list; in the decrypt test, errors still holds the first
 * run's entry after the second run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PDFConvert.bllBase;
using PDFConvert.bllConvert;
using PDFConvert.WinForm;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Filters;
using PdfSharp.Pdf.IO;
using Xunit;

namespace PDFConvert.Tests
{
    // split, merge, decrypt, compress, extract images and the e-book functions through Convert (form is null)
    public class PdfToolsTests : ConvertTestBase
    {
        // a PDF of pages "<name> page N", uncompressed, with a user password if given
        private string Pdf(string name, int pages, string password = null)
        {
            string path = Path.Combine(dir, name + ".pdf");
            using (PdfDocument doc = new PdfDocument())
            {
                // Both compression switches are off so that the compress test has real room to
                // shrink the file.
                doc.Options.NoCompression = true;
                doc.Options.CompressContentStreams = false;
                using (TextPdf text = new TextPdf(doc, 595, 842))
                {
                    for (int i = 1; i <= pages; i++)
                    {
                        text.NewPage();
                        // The 200 filler words add bulk for compression, and the merge test cuts
                        // each page's text at " filler" to get back its label.
                        text.Paragraph(name + " page " + i + " " + string.Join(" ", Enumerable.Repeat("filler", 200)), 10);
                    }
                }
                if (password != null)
                {
                    // The owner password is kept different from the user password, so only the
                    // user password opens the file.
                    doc.SecuritySettings.UserPassword = password;
                    doc.SecuritySettings.OwnerPassword = password + "-owner";
                }
                doc.Save(path);
            }
            return path;
        }

        [Fact]
        public void SplitPdf_OneFilePerPage()
        {
            string pdf = Pdf("report", 3);

            bllConvert.Convert conInfo = Run(pdf, Fconstant.FORMAT.FPSSPLIT);

            Assert.Empty(errors);
            // Sorting by name gives page order here because there are fewer than ten parts.
            string[] parts = Directory.GetFiles(conInfo.OutputPath, "report_*.pdf").OrderBy(f => f).ToArray();
            Assert.Equal(3, parts.Length);
            for (int i = 0; i < 3; i++)
                Assert.StartsWith("report page " + (i + 1), Assert.Single(PdfText(parts[i])));
        }

        [Fact]
        public void MergePdf_AllListedPdfsIntoOne()
        {
            string first = Pdf("first", 2), second = Pdf("second", 3);

            // Pages come out in MergeFiles order, so first's two pages come before second's three.
            bllConvert.Convert conInfo = Run(first, Fconstant.FORMAT.FPSMERGE, c => c.MergeFiles = new List<string> { first, second });

            Assert.Empty(errors);
            Assert.Equal(new[] { "first page 1", "first page 2", "second page 1", "second page 2", "second page 3" },
                PdfText(conInfo.OutputPath).Select(t => t.Substring(0, t.IndexOf(" filler"))));

            // an encrypted file in a later row, without its password: the program's own message, naming that file
            string locked = Pdf("locked", 1, "secret");
            // The language is set to English so that the expected message is loaded in the
            // language the converter uses.
            Program.iniLanguage = "en";
            Run(first, Fconstant.FORMAT.FPSMERGE, c => c.MergeFiles = new List<string> { first, locked });
            // MSG_03 has "$S" filled with the file name, so the error must name locked.pdf and not
            // the first file.
            Assert.Contains(GetINI.Language_Load("en", "Convert.cs", "MSG_03").Replace("$S", "locked.pdf"), Assert.Single(errors));
        }

        [Fact]
        public void DecryptPdf_RightPasswordOpensWithoutOne_WrongPasswordIsReported()
        {
            string pdf = Pdf("locked", 2, "secret");

            // With the wrong password the single error is reported and no locked_decrypt.pdf is
            // written.
            Run(pdf, Fconstant.FORMAT.FPSDECODE, c => c.Password = "guess");
            Assert.Single(errors);
            Assert.False(File.Exists(Path.Combine(dir, "locked_decrypt.pdf")));

            bllConvert.Convert right = Run(pdf, Fconstant.FORMAT.FPSDECODE, c => c.Password = "secret");
            // errors still holds only the earlier entry, so the right password adds none and the
            // output keeps both pages.
            Assert.Single(errors);
            Assert.Equal(2, PdfText(right.OutputPath).Length);
        }

        [Fact]
        public void CompressPdf_WritesASmallerFileWithTheSamePages()
        {
            string pdf = Pdf("big", 3);

            bllConvert.Convert conInfo = Run(pdf, Fconstant.FORMAT.FPSCOMPRESS);

            Assert.Empty(errors);
            // Less than half the size is expected, because the source was written uncompressed
            // with filler text.
            Assert.True(new FileInfo(conInfo.OutputPath).Length < new FileInfo(pdf).Length / 2);
            Assert.Equal(PdfText(pdf), PdfText(conInfo.OutputPath));

            // an already compressed PDF (a picture's) does not grow
            string picture = Run(Image("picture.jpg", Color.Red), Fconstant.FORMAT.OfficeToImg).OutputPath;
            // A picture PDF is already compressed, so the only requirement is that it does not
            // grow.
            Assert.True(new FileInfo(Run(picture, Fconstant.FORMAT.FPSCOMPRESS).OutputPath).Length <= new FileInfo(picture).Length);
        }

        [Fact]
        public void ExtractImages_EachEmbeddedImageIntoAFile()
        {
            string png = Image("a.png", Color.Green), jpg = Image("b.jpg", Color.Yellow);
            // OfficeToImg with two MergeFiles puts the PNG and the JPEG into one PDF.
            string pdf = Run(png, Fconstant.FORMAT.OfficeToImg, c => c.MergeFiles = new List<string> { png, jpg }).OutputPath;
            using (PdfDocument doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Modify))   // the JPEG behind an ASCII85 filter, as ReportLab writes it
            {
                // Single requires exactly one DCTDecode stream, which is the JPEG.
                PdfDictionary jpeg = doc.Internals.GetAllObjects().OfType<PdfDictionary>().Single(d => d.Elements.GetName("/Filter") == "/DCTDecode");
                jpeg.Stream.Value = Filtering.Ascii85Decode.Encode(jpeg.Stream.Value);
                // The filter array lists decoders in the order they are applied, so ASCII85 is
                // undone before DCT.
                jpeg.Elements["/Filter"] = new PdfArray(doc, new PdfName("/ASCII85Decode"), new PdfName("/DCTDecode"));
                // The file is saved as c.pdf, so the extracted images are named c_*.
                doc.Save(pdf = Path.Combine(dir, "c.pdf"));
            }

            bllConvert.Convert conInfo = Run(pdf, Fconstant.FORMAT.FPSGETIMG);

            Assert.Empty(errors);
            string[] images = Directory.GetFiles(conInfo.OutputPath, "c_*_*.*").Select(Path.GetFileName).OrderBy(f => f).ToArray();
            // The PNG comes back as .png and the JPEG, now wrapped in ASCII85, still comes back as
            // .jpg.
            Assert.Equal(new[] { "c_1_1.png", "c_2_1.jpg" }, images);
            // The first two bytes are the JPEG start-of-image marker, which shows the ASCII85
            // layer was removed before writing.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(Path.Combine(dir, images[1])).Take(2));
            using (Image img = System.Drawing.Image.FromFile(Path.Combine(dir, images[1]))) Assert.Equal(120, img.Width);
        }

        [SkippableFact]
        public void EbookConvert_PdfToEpub_AndEbookToPdf()
        {
            // The Windows install path is tried first, then the usual Linux path.
            string exe = File.Exists(@"C:\Calibre2\ebook-convert.exe") ? @"C:\Calibre2\ebook-convert.exe" : "/usr/bin/ebook-convert";
            Skip.IfNot(File.Exists(exe), "Calibre's ebook-convert is not installed");
            // The converter reads the tool's location from EbookConvertPath in config.ini.
            new bllBase.ini_config("config.ini").write_ini("EbookConvertPath", exe, "App");
            Environment.SetEnvironmentVariable("QTWEBENGINE_DISABLE_SANDBOX", "1");   // Calibre's PDF output, when run as root
            string pdf = Pdf("novel", 2);

            string epub = Run(pdf, Fconstant.FORMAT.FPDFTOEPUB).OutputPath;
            // The EPUB is renamed before the return trip, so the second run starts from a file the
            // first run did not write.
            File.Move(epub, Path.Combine(dir, "novel2.epub"));
            string back = Run(Path.Combine(dir, "novel2.epub"), Fconstant.FORMAT.FEBOOKTOPDF).OutputPath;

            Assert.Empty(errors);
            Assert.EndsWith(".epub", epub);
            // All page texts are joined before searching, since the labels only need to appear
            // somewhere in the result.
            string text = string.Concat(PdfText(back));
            Assert.Contains("novel page 1", text);
            Assert.Contains("novel page 2", text);
        }
    }
}
