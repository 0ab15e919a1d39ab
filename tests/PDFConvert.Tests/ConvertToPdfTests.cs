using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using NPOI.SS.UserModel;
using PDFConvert.bllConvert;
using PdfSharp.Pdf;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PDFConvert.Tests
{
    // runs Convert the way frmMainInfo's worker does (without a form: form is null), in a folder of its own
    public abstract class ConvertTestBase : IDisposable
    {
        internal readonly string dir = Path.Combine(Path.GetTempPath(), "convert-" + Guid.NewGuid().ToString("N"));
        internal readonly List<string> errors = new List<string>();

        protected ConvertTestBase()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // one row: new Convert, Can_work, SaveConvert, Close; errors through ErrorMessageEvent
        internal bllConvert.Convert Run(string input, Fconstant.FORMAT format, Action<bllConvert.Convert> setup = null)
        {
            bllConvert.Convert conInfo = new bllConvert.Convert(input, Path.Combine(dir, Path.GetFileNameWithoutExtension(input)), format, null);
            conInfo.ErrorMessageEvent += (s, e) => errors.Add(e.message);
            if (setup != null) setup(conInfo);
            Assert.True(conInfo.Can_work());
            conInfo.SaveConvert(null, Path.GetExtension(input).ToLower(), null);
            conInfo.Close();
            return conInfo;
        }

        internal static string[] PdfText(string pdf, string password = "")
        {
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(pdf, new UglyToad.PdfPig.ParsingOptions { Password = password }))
                return doc.GetPages().Select(p => string.Concat(p.Letters.Select(l => l.Value))).ToArray();
        }

        internal string Image(string name, Color color)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bmp = new Bitmap(120, 80))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(path, name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return path;
        }
    }

    // image, Word, Excel and PPT to PDF
    public class ConvertToPdfTests : ConvertTestBase
    {
        [Fact]
        public void ImageToPdf_OnePdfPerImage_OrAllMergedIntoOne()
        {
            string png = Image("red.png", Color.Red), jpg = Image("blue.jpg", Color.Blue);
            bllConvert.Convert one = Run(png, Fconstant.FORMAT.OfficeToImg);
            bllConvert.Convert all = Run(png, Fconstant.FORMAT.OfficeToImg, c => c.MergeFiles = new List<string> { png, jpg });

            Assert.Empty(errors);
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(one.OutputPath))
                Assert.Single(doc.GetPage(1).GetImages());
            using (UglyToad.PdfPig.PdfDocument doc = UglyToad.PdfPig.PdfDocument.Open(all.OutputPath))
                Assert.Equal(new[] { 1, 1 }, doc.GetPages().Select(p => p.GetImages().Count()));
        }

        [Fact]
        public void WordToPdf_WritesParagraphsAndTableCells_InAnyScript()
        {
            string docx = Path.Combine(dir, "letter.docx");
            using (WordprocessingDocument word = WordprocessingDocument.Create(docx, WordprocessingDocumentType.Document))
            {
                word.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Hello 你好世界 Привет"))),
                    new W.Table(new W.TableRow(new W.TableCell(new W.Paragraph(new W.Run(new W.Text("cellA")))),
                                               new W.TableCell(new W.Paragraph(new W.Run(new W.Text("单元格B"))))))));
            }

            string text = string.Concat(PdfText(Run(docx, Fconstant.FORMAT.FWORDTOPDF).OutputPath)).Replace(" ", "");

            Assert.Empty(errors);
            Assert.Contains("Hello你好世界Привет", text);
            Assert.Contains("cellA", text);
            Assert.Contains("单元格B", text);
        }

        [Fact]
        public void WordToPdf_UnregisteredCopyKeepsTheFirstFivePages()
        {
            string docx = Path.Combine(dir, "long.docx");
            using (WordprocessingDocument word = WordprocessingDocument.Create(docx, WordprocessingDocumentType.Document))
            {
                word.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text(string.Join(" ", Enumerable.Repeat("word", 8000)))))));
            }

            bllConvert.Convert conInfo = Run(docx, Fconstant.FORMAT.FWORDTOPDF);

            Assert.Equal(5, conInfo.MaxPages);
            Assert.Equal(5, PdfText(conInfo.OutputPath).Length);
        }

        [Theory]
        [InlineData(".xlsx")]
        [InlineData(".xls")]
        public void ExcelToPdf_WritesCellsAndFormulaValues(string ext)
        {
            IWorkbook book = ext == ".xls" ? (IWorkbook)new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Prices");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("名称");
            row.CreateCell(1).SetCellValue(21);
            sheet.CreateRow(1).CreateCell(1).SetCellFormula("B1*2");
            string path = Path.Combine(dir, "book" + ext);
            using (FileStream fs = File.Create(path)) book.Write(fs);

            string text = string.Concat(PdfText(Run(path, Fconstant.FORMAT.FEXCELTOPDF).OutputPath));

            Assert.Empty(errors);
            Assert.Contains("Prices", text);
            Assert.Contains("名称", text);
            Assert.Contains("42", text);
        }

        [Fact]
        public void PptToPdf_OnePagePerSlide()
        {
            string pptx = Path.Combine(dir, "talk.pptx");
            using (PresentationDocument ppt = PresentationDocument.Create(pptx, PresentationDocumentType.Presentation))
            {
                PresentationPart part = ppt.AddPresentationPart();
                P.SlideIdList ids = new P.SlideIdList();
                part.Presentation = new P.Presentation(ids, new P.SlideSize { Cx = 9144000, Cy = 6858000 });
                for (uint i = 1; i <= 2; i++)
                {
                    SlidePart slide = part.AddNewPart<SlidePart>();
                    slide.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(new P.Shape(
                        new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 2, Name = "Text" }, new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                        new P.ShapeProperties(new A.Transform2D(new A.Offset { X = 914400, Y = 914400 }, new A.Extents { Cx = 7315200, Cy = 914400 })),
                        new P.TextBody(new A.BodyProperties(), new A.Paragraph(new A.Run(new A.Text("Slide" + i + "幻灯片"))))))));
                    ids.Append(new P.SlideId { Id = 255 + i, RelationshipId = part.GetIdOfPart(slide) });
                }
            }

            string[] pages = PdfText(Run(pptx, Fconstant.FORMAT.FPPTTOPDF).OutputPath);

            Assert.Empty(errors);
            Assert.Equal(new[] { "Slide1幻灯片", "Slide2幻灯片" }, pages.Select(p => p.Replace(" ", "")));
        }
    }
}
