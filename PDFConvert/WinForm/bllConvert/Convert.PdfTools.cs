using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using NPOI.SS.UserModel;
using PDFConvert.bllBase;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using UglyToad.PdfPig.Filters;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PDFConvert.bllConvert
{
    //图片/Office 转 PDF, PDF 分割、合并、解密、压缩、提取图片, 电子书
    public partial class Convert
    {
        const double EMU = 12700;   //EMU per point

        static string Native(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        //keeps the pages of the page range (and of the unregistered limit)
        void KeepSelected(PdfDocument doc)
        {
            List<int> keep = SelectedPages(doc.PageCount);
            for (int i = doc.PageCount; i >= 1; i--)
            {
                if (!keep.Contains(i)) doc.Pages.RemoveAt(i - 1);
            }
        }

        void SavePdf(PdfDocument doc, string path)
        {
            KeepSelected(doc);
            OutputPath = path;
            doc.Save(OutputPath);
        }

        //图片转PDF: 每张一个PDF, 或(合并)列表中所有图片一个PDF
        void ImageToPdf()
        {
            List<string> files = MergeFiles != null && MergeFiles.Count > 0 ? MergeFiles : new List<string> { inputPath };
            List<int> pages = SelectedPages(files.Count);
            using (PdfDocument doc = new PdfDocument())
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    string file = Native(files[pages[i] - 1]);
                    string ext = Path.GetExtension(file).ToLower();
                    Stream stream;
                    if (ext == ".jpg" || ext == ".jpeg")
                    {
                        stream = File.OpenRead(file);
                    }
                    else
                    {
                        stream = new MemoryStream();
                        using (Image img = Image.FromFile(file)) img.Save(stream, ImageFormat.Png);
                        stream.Position = 0;
                    }
                    using (stream)
                    using (XImage ximg = XImage.FromStream(stream))
                    {
                        PdfPage page = doc.AddPage();
                        page.Width = XUnit.FromPoint(ximg.PointWidth);
                        page.Height = XUnit.FromPoint(ximg.PointHeight);
                        using (XGraphics gfx = XGraphics.FromPdfPage(page)) gfx.DrawImage(ximg, 0, 0, ximg.PointWidth, ximg.PointHeight);
                    }
                    Progress((i + 1) * 90 / pages.Count);
                }
                OutputPath = Native(outputPrefix) + ".pdf";
                doc.Save(OutputPath);
            }
        }

        //Word(.docx)转PDF: 段落与表格的文字
        void WordToPdf()
        {
            using (WordprocessingDocument word = WordprocessingDocument.Open(Native(inputPath), false))
            using (PdfDocument doc = new PdfDocument())
            {
                W.Body body = word.MainDocumentPart.Document.Body;
                W.PageSize size = body.Descendants<W.PageSize>().FirstOrDefault();
                using (TextPdf pdf = new TextPdf(doc, size != null ? size.Width / 20.0 : 595, size != null ? size.Height / 20.0 : 842))
                {
                    WordBlocks(body, pdf);
                }
                Progress(90);
                SavePdf(doc, Native(outputPrefix) + ".pdf");
            }
        }

        static void WordBlocks(OpenXmlElement parent, TextPdf pdf)
        {
            foreach (OpenXmlElement e in parent.Elements())
            {
                if (e is W.Paragraph)
                {
                    W.Paragraph p = (W.Paragraph)e;
                    W.FontSize fs = p.Descendants<W.FontSize>().FirstOrDefault();
                    string style = p.ParagraphProperties != null && p.ParagraphProperties.ParagraphStyleId != null ? p.ParagraphProperties.ParagraphStyleId.Val.Value : "";
                    double size = fs != null ? double.Parse(fs.Val.Value) / 2 : (style.StartsWith("Heading") || style == "Title" ? 16 : 10.5);
                    pdf.Paragraph(WordText(p), size);
                }
                else if (e is W.Table)
                {
                    foreach (W.TableRow row in e.Elements<W.TableRow>())
                        pdf.Row(row.Elements<W.TableCell>().Select(c => string.Join("\n", c.Elements<W.Paragraph>().Select(WordText))).ToList(), 10.5);
                }
                else if (!(e is W.SectionProperties))
                {
                    WordBlocks(e, pdf);
                }
            }
        }

        static string WordText(W.Paragraph p)
        {
            return string.Concat(p.Descendants().Select(e => e is W.Text ? ((W.Text)e).Text : e is W.TabChar ? "    " : e is W.Break ? "\n" : ""));
        }

        //Excel(.xls, .xlsx)转PDF: 每个工作表的单元格成行列
        void ExcelToPdf()
        {
            IWorkbook book;
            using (FileStream fs = File.OpenRead(Native(inputPath))) book = WorkbookFactory.Create(fs);
            DataFormatter formatter = new DataFormatter();
            IFormulaEvaluator evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
            using (PdfDocument doc = new PdfDocument())
            {
                using (TextPdf pdf = new TextPdf(doc, 842, 595))
                {
                    for (int s = 0; s < book.NumberOfSheets; s++)
                    {
                        ISheet sheet = book.GetSheetAt(s);
                        if (sheet.PhysicalNumberOfRows == 0) continue;
                        pdf.NewPage();
                        pdf.Paragraph(sheet.SheetName, 14);
                        int cols = 0;
                        for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                            if (sheet.GetRow(r) != null) cols = Math.Max(cols, sheet.GetRow(r).LastCellNum);
                        for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                        {
                            IRow row = sheet.GetRow(r);
                            pdf.Row(Enumerable.Range(0, cols).Select(c => CellText(row == null ? null : row.GetCell(c), formatter, evaluator)).ToList(), 9);
                        }
                        Progress((s + 1) * 90 / book.NumberOfSheets);
                    }
                    if (doc.PageCount == 0) pdf.NewPage();
                }
                SavePdf(doc, Native(outputPrefix) + ".pdf");
            }
        }

        static string CellText(ICell cell, DataFormatter formatter, IFormulaEvaluator evaluator)
        {
            if (cell == null) return "";
            try
            {
                return formatter.FormatCellValue(cell, evaluator);
            }
            catch (Exception)
            {
                return cell.ToString();
            }
        }

        //PPT(.pptx)转PDF: 每张幻灯片一页, 文字在其形状的位置
        void PptToPdf()
        {
            using (PresentationDocument ppt = PresentationDocument.Open(Native(inputPath), false))
            using (PdfDocument doc = new PdfDocument())
            {
                PresentationPart part = ppt.PresentationPart;
                P.SlideSize size = part.Presentation.SlideSize;
                double width = size != null ? size.Cx / EMU : 720, height = size != null ? size.Cy / EMU : 540;
                List<P.SlideId> ids = part.Presentation.SlideIdList.Elements<P.SlideId>().ToList();
                using (TextPdf pdf = new TextPdf(doc, width, height) { Flow = false })
                {
                    for (int i = 0; i < ids.Count; i++)
                    {
                        SlidePart slide = (SlidePart)part.GetPartById(ids[i].RelationshipId);
                        pdf.NewPage();
                        foreach (OpenXmlElement shape in slide.Slide.CommonSlideData.ShapeTree.Descendants().Where(e => e is P.Shape || e is P.GraphicFrame))
                        {
                            P.PlaceholderShape ph = shape.Descendants<P.PlaceholderShape>().FirstOrDefault();
                            A.Offset off = shape.Descendants<A.Offset>().FirstOrDefault() ?? LayoutOffset(slide, ph);
                            A.Extents ext = off != null ? off.Parent.GetFirstChild<A.Extents>() : null;
                            pdf.Left = off != null ? off.X / EMU : TextPdf.Margin;
                            pdf.Width = ext != null ? ext.Cx / EMU : width - 2 * TextPdf.Margin;
                            if (off != null) pdf.Y = off.Y / EMU;
                            foreach (A.TableRow row in shape.Descendants<A.TableRow>())
                                pdf.Row(row.Elements<A.TableCell>().Select(c => string.Join("\n", c.Descendants<A.Paragraph>().Select(PptText))).ToList(), 12);
                            if (shape is P.Shape && ((P.Shape)shape).TextBody != null)
                            {
                                bool title = ph != null && ph.Type != null && (ph.Type.Value == P.PlaceholderValues.Title || ph.Type.Value == P.PlaceholderValues.CenteredTitle);
                                foreach (A.Paragraph p in ((P.Shape)shape).TextBody.Elements<A.Paragraph>())
                                {
                                    A.RunProperties rp = p.Descendants<A.RunProperties>().FirstOrDefault(r => r.FontSize != null);
                                    pdf.Paragraph(PptText(p), rp != null ? rp.FontSize.Value / 100.0 : (title ? 32 : 18));
                                }
                            }
                        }
                        Progress((i + 1) * 90 / ids.Count);
                    }
                    if (doc.PageCount == 0) pdf.NewPage();
                }
                SavePdf(doc, Native(outputPrefix) + ".pdf");
            }
        }

        //a placeholder without its own position takes that of the layout's placeholder
        static A.Offset LayoutOffset(SlidePart slide, P.PlaceholderShape ph)
        {
            if (ph == null || slide.SlideLayoutPart == null) return null;
            P.Shape shape = slide.SlideLayoutPart.SlideLayout.Descendants<P.Shape>().FirstOrDefault(s => s.Descendants<P.PlaceholderShape>().Any(l =>
                (ph.Index != null && l.Index != null && l.Index.Value == ph.Index.Value) || (ph.Type != null && l.Type != null && l.Type.Value == ph.Type.Value)));
            return shape != null ? shape.Descendants<A.Offset>().FirstOrDefault() : null;
        }

        static string PptText(A.Paragraph p)
        {
            return string.Concat(p.Descendants().Select(e => e is A.Text ? ((A.Text)e).Text : e is A.Break ? "\n" : ""));
        }

        //PDFsharp 打开: 加密的文件用其密码 (合并时每个文件各自询问), 密码不对时报密码错误
        PdfDocument ReadPdf(string path, PdfDocumentOpenMode mode)
        {
            string password = OpenPassword(path);
            try
            {
                return PdfReader.Open(Native(path), password, mode);
            }
            catch (PdfReaderException) when (password != null)
            {
                throw new Exception(Msg("MSG_03", path));
            }
        }

        //PDF分割: 每页一个文件
        void SplitPdf()
        {
            using (PdfDocument src = ReadPdf(inputPath, PdfDocumentOpenMode.Import))
            {
                List<int> pages = SelectedPages(src.PageCount);
                for (int i = 0; i < pages.Count; i++)
                {
                    using (PdfDocument one = new PdfDocument())
                    {
                        one.AddPage(src.Pages[pages[i] - 1]);
                        one.Save(Native(outputPrefix) + "_" + pages[i] + ".pdf");
                    }
                    Progress((i + 1) * 100 / pages.Count);
                }
                OutputPath = Path.GetDirectoryName(Native(outputPrefix));
            }
        }

        //PDF合并: 列表中所有PDF合成一个
        void MergePdf()
        {
            using (PdfDocument doc = new PdfDocument())
            {
                List<string> files = MergeFiles != null && MergeFiles.Count > 0 ? MergeFiles : new List<string> { inputPath };
                for (int f = 0; f < files.Count; f++)
                {
                    using (PdfDocument src = ReadPdf(files[f], PdfDocumentOpenMode.Import))
                    {
                        List<int> pages = Native(files[f]) == Native(inputPath) ? SelectedPages(src.PageCount)
                            : Enumerable.Range(1, MaxPages > 0 ? Math.Min(MaxPages, src.PageCount) : src.PageCount).ToList();
                        foreach (int p in pages) doc.AddPage(src.Pages[p - 1]);
                    }
                    Progress((f + 1) * 90 / files.Count);
                }
                OutputPath = Native(outputPrefix) + "_merge.pdf";
                doc.Save(OutputPath);
            }
        }

        //PDF解密: 用打开密码读入, 不加密保存
        void DecryptPdf()
        {
            using (PdfDocument src = ReadPdf(inputPath, PdfDocumentOpenMode.Import))
            using (PdfDocument doc = new PdfDocument())
            {
                foreach (PdfPage page in src.Pages) doc.AddPage(page);
                doc.Info.Title = src.Info.Title;
                SavePdf(doc, Native(outputPrefix) + "_decrypt.pdf");
            }
        }

        //PDF压缩: 未压缩的流用 Flate 压缩; 已压缩的 PDF 另存反而变大 (PDFsharp 总是加入 XMP 元数据), 没有删去页时就用原文件
        void CompressPdf()
        {
            using (PdfDocument doc = ReadPdf(inputPath, PdfDocumentOpenMode.Modify))
            {
                bool allPages = SelectedPages(doc.PageCount).Count == doc.PageCount;
                doc.Options.FlateEncodeMode = PdfFlateEncodeMode.BestCompression;
                foreach (PdfDictionary dict in doc.Internals.GetAllObjects().OfType<PdfDictionary>())
                {
                    if (dict.Stream != null && !dict.Stream.IsFiltered()) dict.Stream.Zip();
                }
                Progress(50);
                SavePdf(doc, Native(outputPrefix) + "_compress.pdf");
                if (allPages && new FileInfo(OutputPath).Length > new FileInfo(Native(inputPath)).Length) File.Copy(Native(inputPath), OutputPath, true);
            }
        }

        //提取图片: 每页的每张图片存为文件; 不能转 PNG 的存其最后一个过滤器的数据 (去掉之前的如 ASCII85), JPEG 为 .jpg, JPEG2000 为 .jp2, 其他为 .bin
        void ExtractImages()
        {
            using (UglyToad.PdfPig.PdfDocument pdf = OpenPdf())
            {
                List<int> pages = SelectedPages(pdf.NumberOfPages);
                for (int i = 0; i < pages.Count; i++)
                {
                    int k = 0;
                    foreach (UglyToad.PdfPig.Content.IPdfImage img in pdf.GetPage(pages[i]).GetImages())
                    {
                        byte[] png;
                        string name = Native(outputPrefix) + "_" + pages[i] + "_" + (++k);
                        if (img.TryGetPng(out png))
                        {
                            File.WriteAllBytes(name + ".png", png);
                            continue;
                        }
                        IReadOnlyList<IFilter> filters = DefaultFilterProvider.Instance.GetFilters(img.ImageDictionary);
                        Memory<byte> data = img.RawMemory;
                        for (int f = 0; f < filters.Count - 1; f++) data = filters[f].Decode(data, img.ImageDictionary, DefaultFilterProvider.Instance, f);
                        IFilter last = filters.LastOrDefault();
                        File.WriteAllBytes(name + (last is DctDecodeFilter ? ".jpg" : last is JpxDecodeFilter ? ".jp2" : ".bin"), data.ToArray());
                    }
                    Progress((i + 1) * 100 / pages.Count);
                }
                OutputPath = Path.GetDirectoryName(Native(outputPrefix));
            }
        }

        //电子书: Calibre 的 ebook-convert (C:\Calibre2, 否则 config.ini [App] EbookConvertPath)
        void EbookConvert()
        {
            string exe = @"C:\Calibre2\ebook-convert.exe";
            if (!File.Exists(exe)) exe = ini_config.read_ini("EbookConvertPath", "App");
            if (!File.Exists(exe)) throw new FileNotFoundException("ebook-convert", exe);
            string ext = format == Fconstant.FORMAT.FEBOOKTOWORD ? ".docx" : format == Fconstant.FORMAT.FEBOOKTOTXT ? ".txt"
                : format == Fconstant.FORMAT.FPDFTOMOBI ? ".mobi" : format == Fconstant.FORMAT.FPDFTOEPUB ? ".epub" : ".pdf";
            string input = Native(inputPath), temp = null;
            if (Path.GetExtension(input).ToLower() == ".pdf")
            {
                temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                using (PdfDocument src = ReadPdf(inputPath, PdfDocumentOpenMode.Import))
                using (PdfDocument doc = new PdfDocument())
                {
                    foreach (int p in SelectedPages(src.PageCount)) doc.AddPage(src.Pages[p - 1]);
                    doc.Save(temp);
                }
                input = temp;
            }
            OutputPath = Native(outputPrefix) + ext;
            Progress(10);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(exe, "\"" + input + "\" \"" + OutputPath + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                using (Process proc = Process.Start(info))
                {
                    proc.BeginOutputReadLine();
                    string error = proc.StandardError.ReadToEnd().Trim();
                    proc.WaitForExit();
                    if (proc.ExitCode != 0 || !File.Exists(OutputPath)) throw new Exception(error.Substring(error.LastIndexOf('\n') + 1));
                }
            }
            finally
            {
                if (temp != null) File.Delete(temp);
            }
            if (ext == ".pdf")
            {
                using (PdfDocument doc = PdfReader.Open(OutputPath, PdfDocumentOpenMode.Modify)) SavePdf(doc, OutputPath);
            }
        }
    }
}
