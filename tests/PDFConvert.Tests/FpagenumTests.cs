/*
 * Checks the page-range text rules used by the list's page column, counts pages in old binary
 * Office files, and checks how function labels map to formats. Typed ranges go through
 * Fpagenum.strMergeNum for normalising, then VerifyNumber and verifyValidate for checking against
 * a page count. Page counts come from Fpagenum.filePageCountGet on small files built here with
 * NPOI in a temporary folder. The last test drives Fconstant.GetFunMenuFormat through its ref
 * outputs and then checks the extension and filter helpers against the format it returns.
 */
using System.IO;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using PDFConvert.bllConvert;
using Xunit;

namespace PDFConvert.Tests
{
    // page-range rules of the list's page column (frmMainInfo.resetPageSet) and the function-to-format rules
    public class FpagenumTests
    {
        [Theory]
        [InlineData(" 1，3－5 ", "1,3-5")]
        [InlineData(",,2--4,", "2-4")]
        [InlineData("１-２", "1-2")]
        public void strMergeNum_normalises_separators(string typed, string expected)
        {
            // Full-width digits, commas and dashes become ASCII, blanks are trimmed, empty
            // segments are dropped and a doubled dash collapses, so ",,2--4," gives "2-4".
            Assert.Equal(expected, Fpagenum.strMergeNum(typed, true));
        }

        [Theory]
        [InlineData("1-3,5", 5, true)]
        [InlineData("6", 5, false)]
        [InlineData("4-2", 5, false)]
        [InlineData("0", 5, false)]
        [InlineData("1-x", 5, false)]
        public void Page_ranges_are_checked_against_the_page_count(string pages, int count, bool valid)
        {
            // A range is valid only if both checks pass: "6" exceeds the five pages, "4-2" runs
            // backwards, "0" is below page one and "1-x" is not a number.
            Assert.Equal(valid, Fpagenum.VerifyNumber(pages, true) && Fpagenum.verifyValidate("en", "frmMainInfo", "a.pdf", pages, count));
        }

        // Office files of the old binary formats: Word pages and PowerPoint slides from the OLE summary, Excel sheets
        [Fact]
        public void Page_count_of_doc_ppt_and_xls()
        {
            // A fresh GUID-named folder keeps runs apart, and the finally block removes it even
            // when an assertion fails.
            string dir = Path.GetTempPath() + System.Guid.NewGuid().ToString("N");
            Directory.CreateDirectory(dir);
            try
            {
                // A compound file holding only the two summary streams is enough: the Word count
                // comes from PageCount (7) and the PowerPoint count from SlideCount (4).
                SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.PageCount = 7;
                DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
                dsi.SlideCount = 4;
                POIFSFileSystem ole = new POIFSFileSystem();
                si.Write(ole.Root, SummaryInformation.DEFAULT_STREAM_NAME);
                dsi.Write(ole.Root, DocumentSummaryInformation.DEFAULT_STREAM_NAME);
                using (FileStream fs = File.Create(Path.Combine(dir, "a.doc"))) ole.WriteFileSystem(fs);
                // The .ppt is a byte copy of the .doc, so the different results of 7 and 4 show
                // that the extension picks which property is read.
                File.Copy(Path.Combine(dir, "a.doc"), Path.Combine(dir, "a.ppt"));
                HSSFWorkbook book = new HSSFWorkbook();
                book.CreateSheet("1");
                book.CreateSheet("2");
                using (FileStream fs = File.Create(Path.Combine(dir, "a.xls"))) book.Write(fs);
                Assert.Equal("7", Fpagenum.filePageCountGet(Path.Combine(dir, "a.doc")));
                Assert.Equal("4", Fpagenum.filePageCountGet(Path.Combine(dir, "a.ppt")));
                Assert.Equal("2", Fpagenum.filePageCountGet(Path.Combine(dir, "a.xls")));
                // A missing file yields "0" rather than an exception.
                Assert.Equal("0", Fpagenum.filePageCountGet(Path.Combine(dir, "missing.pdf")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Functions_map_to_formats_that_the_form_gates_test()
        {
            // These starting values are overwritten through the ref parameters by each
            // GetFunMenuFormat call.
            int showFun = -1;
            bool download = true;
            Fconstant.FORMAT format = Fconstant.FORMAT.FILE_PDF;
            Fconstant.GetFunMenuFormat("lblPSmerge", ref showFun, ref download, ref format);
            // The assertion can hold only if FPSMERGE and PDFToWordZip share one enum value.
            Assert.True(format == Fconstant.FORMAT.FPSMERGE && format == Fconstant.FORMAT.PDFToWordZip && showFun == 0 && !download);
            Fconstant.GetFunMenuFormat("lblOimg", ref showFun, ref download, ref format);
            Assert.True(format == Fconstant.FORMAT.OfficeToImg && format == Fconstant.FORMAT.FTEXTMERGE && showFun == 2);
            // ".PNG" matches despite its upper case, and an empty extension is not accepted for
            // this format.
            Assert.True(Fconstant.IsMatched(".PNG", format) && !Fconstant.IsMatched(".PDF", format) && !Fconstant.ChekFileExt("", format));
            Fconstant.GetFunMenuFormat("lblPimg", ref showFun, ref download, ref format);
            Assert.True(format == Fconstant.FORMAT.PDFToPng && format == Fconstant.FORMAT.FPDFTOIMAGE);
            Fconstant.GetFunMenuFormat("lblPword", ref showFun, ref download, ref format);
            Assert.Equal(1, showFun);
            Fconstant.GetFunMenuFormat("lblEmobi", ref showFun, ref download, ref format);
            Assert.True(download && Fconstant.ChekFileExt(".pdf", format));
            // The filter string has the form "description|patterns", so index 1 is the pattern
            // list.
            Assert.Equal("*.doc;*.docx", Fconstant.GetFileFilter(Fconstant.FORMAT.FWORDTOPDF).Split('|')[1]);
        }
    }
}
