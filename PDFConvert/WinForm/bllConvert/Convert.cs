/*
 * Converts one listed file, or for merge jobs the whole file list, into the format chosen by a
 * format code, and reports progress and errors back to the main window. SaveConvert is the entry
 * point: it takes the row's saved page range, dispatches on the format, then stores OutputPath on
 * the affected rows and reports 100%; any exception instead flags the row and raises
 * ErrorMessageEvent. The PDF-to-Word, Excel, PPT, HTML and TXT writers share one path: OpenPdf
 * gets the password through OpenPassword, EachPage walks the pages from SelectedPages, and
 * PageRows rebuilds lines and column segments from PdfPig word boxes. Page images are rendered
 * with Docnet, and EMF or WMF output is written by hand as one full-page bitmap record.
 * Unregistered builds limit every file to its first five pages through MaxPages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Docnet.Core;
using Docnet.Core.Models;
using Docnet.Core.Readers;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PDFConvert.bllBase;
using PDFConvert.WinForm;
using PDFConvert.WinForm.Ucontrol;
using UglyToad.PdfPig.Exceptions;
using Pig = UglyToad.PdfPig;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PDFConvert.bllConvert
{
    /// <summary>
    /// 转换: 一行文件(或合并时整个列表)按功能格式转换, 进度与错误报回主窗口
    /// </summary>
    public partial class Convert
    {
        /// <summary>
        /// Raised only from SaveConvert's catch, carrying the language file's failure text followed
        /// by the exception message.
        /// </summary>
        public event ErrorMessageHandler ErrorMessageEvent;
        public bool CloseDirect;
        public string OtherMessage = "";
        /// <summary>
        /// Preset password for the input file; when null, OpenPassword asks once and stores the
        /// answer here, with "" meaning nothing was entered or the dialog was cancelled.
        /// </summary>
        public string Password;
        /// <summary>
        /// A range that yields no pages falls back to the whole document in SelectedPages.
        /// </summary>
        public string PageRange = "";
        /// <summary>
        /// Page cap, 0 meaning none; the constructor sets 5 for unregistered builds.
        /// </summary>
        public int MaxPages;
        /// <summary>
        /// Filled by SaveConvert for merge jobs with the full path of every row, in list order.
        /// </summary>
        public List<string> MergeFiles;
        /// <summary>
        /// Set by each converter before it writes; a file path, except for PdfToImage where it is
        /// the output folder.
        /// </summary>
        public string OutputPath;
        public bool WordDoc, WordView;  //无窗体时(WPF)的Word选项: doc(RTF) / 视图方式

        /// <summary>
        /// outputPrefix is the output path without extension; each converter appends its own.
        /// </summary>
        string inputPath, outputPrefix;
        Fconstant.FORMAT format;
        frmMainInfo form;
        ListViewItem item;
        /// <summary>
        /// canWork turns false when the input PDF cannot be opened or a conversion throws;
        /// inputChecked makes Can_work probe only once; passwordAsked stops OpenPassword asking
        /// twice for the input file.
        /// </summary>
        bool canWork = true, inputChecked, passwordAsked;

        /// <summary>
        /// form may be null, as for WPF callers; then no dialog or progress is shown and the Word
        /// options come from WordDoc and WordView.
        /// </summary>
        public Convert(string inputPath, string outputPrefix, Fconstant.FORMAT format, frmMainInfo form)
        {
            this.inputPath = inputPath;
            this.outputPrefix = outputPrefix;
            this.format = format;
            this.form = form;
            //试用版每个文件只转换前5页
            if (!Program.appIsReg)
            {
                MaxPages = 5;
            }
        }

        /// <summary>
        /// 文件能否转换 (PDF 打不开则不能)
        /// </summary>
        public bool Can_work()
        {
            // The open probe runs on the first call only; later calls just recheck that the file
            // still exists.
            if (!inputChecked)
            {
                inputChecked = true;
                if (Path.GetExtension(inputPath).ToLower() == ".pdf")
                {
                    try
                    {
                        // Opening and disposing at once only tests that the file parses.
                        using (Pig.PdfDocument.Open(Native(inputPath))) { }
                    }
                    catch (PdfDocumentEncryptedException)
                    {
                    }
                    catch
                    {
                        // An encrypted PDF still counts as convertible because its password is
                        // asked during conversion; any other open failure marks it unusable.
                        canWork = false;
                    }
                }
            }
            return canWork && File.Exists(Native(inputPath));
        }

        /// <summary>
        /// 转换, 结果写入 OutputPath; 失败时通过 ErrorMessageEvent 报告
        /// </summary>
        public void SaveConvert(frmMainInfo form, string ext, ListViewItem item)
        {
            // A non-null form replaces the one given to the constructor.
            if (form != null) this.form = form;
            this.item = item;
            ItemInfomation info = item == null ? null : item.Tag as ItemInfomation;
            // A range saved on the row overrides PageRange; an empty one leaves it as it is.
            if (info != null && !string.IsNullOrEmpty(info.pageRangeSave))
            {
                PageRange = info.pageRangeSave;
            }
            // Stays empty except for merge jobs, so the loop after conversion touches only merged
            // rows.
            List<ListViewItem> rows = new List<ListViewItem>();
            //合并: 一个任务转换整个列表
            if (this.form != null && (format == Fconstant.FORMAT.FPSMERGE || (format == Fconstant.FORMAT.OfficeToImg && this.form.rbtnMergeY.Checked)))
            {
                // Merge jobs, and image-to-PDF with merging selected, handle every row in one
                // task; each row's Tag must be an ItemInfomation, and a failed cast here is thrown
                // before the try.
                rows = this.form.lviewFile.Items.Cast<ListViewItem>().ToList();
                MergeFiles = rows.Select(r => ((ItemInfomation)r.Tag).FileFullPath).ToList();
            }
            try
            {
                // Each converter sets OutputPath; five ebook-related formats share EbookConvert,
                // and an unknown format throws into the catch like any other failure.
                switch (format)
                {
                    case Fconstant.FORMAT.FPDFTOWORD: PdfToWord(); break;
                    case Fconstant.FORMAT.FPDFTOEXCEL: PdfToExcel(); break;
                    case Fconstant.FORMAT.FPDFTOPPT: PdfToPpt(); break;
                    case Fconstant.FORMAT.FPDFTOHTML: PdfToHtml(); break;
                    case Fconstant.FORMAT.FPDFTOTXT: PdfToTxt(); break;
                    case Fconstant.FORMAT.FPDFTOIMAGE: PdfToImage(); break;
                    case Fconstant.FORMAT.OfficeToImg: ImageToPdf(); break;
                    case Fconstant.FORMAT.FWORDTOPDF: WordToPdf(); break;
                    case Fconstant.FORMAT.FEXCELTOPDF: ExcelToPdf(); break;
                    case Fconstant.FORMAT.FPPTTOPDF: PptToPdf(); break;
                    case Fconstant.FORMAT.FPSSPLIT: SplitPdf(); break;
                    case Fconstant.FORMAT.FPSMERGE: MergePdf(); break;
                    case Fconstant.FORMAT.FPSDECODE: DecryptPdf(); break;
                    case Fconstant.FORMAT.FPSCOMPRESS: CompressPdf(); break;
                    case Fconstant.FORMAT.FPSGETIMG: ExtractImages(); break;
                    case Fconstant.FORMAT.FEBOOKTOPDF:
                    case Fconstant.FORMAT.FEBOOKTOWORD:
                    case Fconstant.FORMAT.FEBOOKTOTXT:
                    case Fconstant.FORMAT.FPDFTOMOBI:
                    case Fconstant.FORMAT.FPDFTOEPUB: EbookConvert(); break;
                    default: throw new NotSupportedException(format.ToString());
                }
                if (info != null) info.FileFullConvertPath = OutputPath;
                // Every merged row gets the same output path and is shown as complete.
                foreach (ListViewItem row in rows)
                {
                    ((ItemInfomation)row.Tag).FileFullConvertPath = OutputPath;
                    this.form.UpdateProcess(new ProgressInfo { index = row.Index, cur = 100 });
                }
                // Marks this task's own row done; EachPage itself stops at 95.
                Progress(100);
            }
            catch (Exception ex)
            {
                // Progress(100) is still sent so the row does not stay part-way, and canWork false
                // makes later Can_work calls return false.
                canWork = false;
                if (info != null) info.HasError = true;
                Progress(100);
                if (ErrorMessageEvent != null)
                {
                    ErrorMessageEvent(this, new ErrorMessageArgs { message = Msg("MSG_02") + "\r\n" + ex.Message });
                }
            }
        }

        public void Close()
        {
            Fconstant.memoryDispose(form);
        }

        /// <summary>
        /// 要转换的页(从1起): 页码范围内的页, 试用版只取前 MaxPages 页
        /// </summary>
        List<int> SelectedPages(int pageCount)
        {
            // A range that yields no pages means every page.
            List<int> pages = Fpagenum.ParsePages(PageRange, pageCount);
            if (pages.Count == 0)
            {
                pages = Enumerable.Range(1, pageCount).ToList();
            }
            // Example: 10 pages, MaxPages 5, a range parsed to 3–8 keeps 3, 4, 5; a range parsed
            // to 7–9 keeps nothing, so pages 1–5 are used instead.
            if (MaxPages > 0)
            {
                pages = pages.Where(p => p <= MaxPages).ToList();
                // With zero pages Math.Min gives an empty range, so a page-less PDF yields an
                // empty list.
                if (pages.Count == 0) pages = Enumerable.Range(1, Math.Min(MaxPages, pageCount)).ToList();
            }
            return pages;
        }

        /// <summary>
        /// 报告本行进度; 本行暂停时等待
        /// </summary>
        void Progress(int percent)
        {
            // Without a form or a row nothing is reported and pausing is not honoured.
            if (form == null || item == null) return;
            ItemInfomation info = (ItemInfomation)item.Tag;
            // Polls every 300 ms while the row is paused; closing the form ends the wait so the
            // conversion runs on to its end.
            while (info.Status == StatusType.Pause && !form.isClose)
            {
                Thread.Sleep(300);
            }
            form.UpdateProcess(new ProgressInfo { index = item.Index, cur = percent });
        }

        /// <summary>
        /// 打开 PDF (默认输入文件) 的密码: 输入文件用预设的 Password, 否则 PDF 需要时用密码框询问 (输入文件只问一次);
        /// 不加密则 null, 加密而没有输入密码则 ""
        /// </summary>
        string OpenPassword(string path = null)
        {
            path = path ?? inputPath;
            bool input = Native(path) == Native(inputPath);
            // For the input file a preset or already asked password is reused, so several opens in
            // one conversion show at most one dialog.
            if (input && (passwordAsked || Password != null)) return Password;
            // Only the input file is marked as asked; other paths are probed, and asked for, on
            // every call.
            passwordAsked |= input;
            try
            {
                // If opening without a password succeeds no password is needed; errors other than
                // the encryption one reach the caller.
                using (Pig.PdfDocument.Open(Native(path))) { }
                return null;
            }
            catch (PdfDocumentEncryptedException)
            {
            }
            // Without a form no dialog can be shown, so an encrypted file gets "" and is then
            // opened with an empty password.
            string password = "";
            if (form != null)
            {
                // Invoke runs the dialog on the form's UI thread and blocks this thread until it
                // closes.
                form.Invoke((MethodInvoker)delegate
                {
                    using (frmPasswordDlg dlg = new frmPasswordDlg(Path.GetFileName(Native(path))))
                    {
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        if (dlg.ShowDialog(form) == DialogResult.OK)
                        {
                            password = dlg.new_password;
                        }
                    }
                });
            }
            if (input) Password = password;
            return password;
        }

        /// <summary>
        /// 用 PdfPig 打开输入的 PDF; 密码不对时报密码错误
        /// </summary>
        Pig.PdfDocument OpenPdf()
        {
            try
            {
                // A null result (not encrypted) is passed as "", so plain files open normally.
                return Pig.PdfDocument.Open(Native(inputPath), new Pig.ParsingOptions { Password = OpenPassword() ?? "" });
            }
            catch (PdfDocumentEncryptedException)
            {
                // PdfPig throws the encryption exception again when the password is wrong or
                // empty; it becomes the language file's wrong-password message.
                throw new Exception(Msg("MSG_03"));
            }
        }

        /// <summary>
        /// 语言文件 [Convert.cs] 中的提示, $S 为文件名 (默认输入文件)
        /// </summary>
        string Msg(string key, string path = null)
        {
            // Reads the key from the Convert.cs section of the language file and puts the bare
            // file name, not the full path, in place of $S.
            return GetINI.strReplace(GetINI.Language_Load(Program.iniLanguage, "Convert.cs", key), "$S", Path.GetFileName(Native(path ?? inputPath)));
        }

        //页面上的一行: 文字, 左边与底边位置(点, 自页面左下), 字号, 及按大间隔分开的各段(Excel 单元格)
        class TextRow
        {
            /// <summary>
            /// Text is the whole line; each entry of Cells pairs a segment's left edge with its
            /// text, split where gaps exceed two character widths.
            /// </summary>
            public string Text;
            public double Left, Bottom, Size;
            public List<KeyValuePair<double, string>> Cells = new List<KeyValuePair<double, string>>();
        }

        //页面的行, 自上而下
        static List<TextRow> PageRows(Pig.Content.Page page)
        {
            // Words are taken top to bottom by their bottom edge, since PDF y grows upward.
            List<List<Pig.Content.Word>> lines = new List<List<Pig.Content.Word>>();
            // Blank words are dropped so they cannot start a line or a segment.
            foreach (Pig.Content.Word w in page.GetWords().Where(w => w.Text.Trim().Length > 0).OrderByDescending(w => w.BoundingBox.Bottom))
            {
                List<Pig.Content.Word> line = lines.LastOrDefault();
                // A word joins the current line when its bottom is within half the first word's
                // height of that word, but at least 2 points; a 12-point-high first word gives 6
                // points. Comparing with the first word keeps a drifting baseline from chaining
                // lines together.
                if (line != null && Math.Abs(line[0].BoundingBox.Bottom - w.BoundingBox.Bottom) < Math.Max(line[0].BoundingBox.Height / 2, 2)) line.Add(w);
                else lines.Add(new List<Pig.Content.Word> { w });
            }
            List<TextRow> rows = new List<TextRow>();
            foreach (List<Pig.Content.Word> line in lines)
            {
                line.Sort((a, b) => a.BoundingBox.Left.CompareTo(b.BoundingBox.Left));
                // Bottom is the lowest word in the line; Size is the rounded largest point size of
                // each word's first letter.
                TextRow row = new TextRow { Left = line[0].BoundingBox.Left, Bottom = line.Min(w => w.BoundingBox.Bottom), Size = Math.Round(line.Max(w => w.Letters[0].PointSize)) };
                string text = "", cell = "";
                double cellLeft = row.Left;
                for (int i = 0; i < line.Count; i++)
                {
                    Pig.Content.Word w = line[i];
                    // The thresholds use this word's average character width, so they scale with
                    // its font.
                    double charWidth = w.BoundingBox.Width / Math.Max(w.Text.Length, 1);
                    double gap = i == 0 ? 0 : w.BoundingBox.Left - line[i - 1].BoundingBox.Right;
                    // Example: a five-letter word 30 points wide gives 6 points per character; a
                    // gap over 12 points starts a new segment, one over 1.2 points adds a space.
                    if (gap > charWidth * 2)
                    {
                        row.Cells.Add(new KeyValuePair<double, string>(cellLeft, cell));
                        cell = "";
                        cellLeft = w.BoundingBox.Left;
                    }
                    // Segments use the same spacing rule, but a new segment never starts with a
                    // space.
                    string space = i > 0 && gap > charWidth * 0.2 ? " " : "";
                    string word = new string(w.Text.Where(c => c >= ' ').ToArray());     //控制字符不能写入 XML
                    text += space + word;
                    cell += (cell.Length > 0 ? space : "") + word;
                }
                // The last segment is always added, so every row has at least one cell.
                row.Cells.Add(new KeyValuePair<double, string>(cellLeft, cell));
                row.Text = text;
                rows.Add(row);
            }
            return rows;
        }

        //成段文字: 行距不大于行高 1.5 倍的相邻行连成一段
        static List<string> PageParagraphs(List<TextRow> rows)
        {
            List<string> paras = new List<string>();
            for (int i = 0; i < rows.Count; i++)
            {
                // Rows join when the previous bottom is less than 1.5 times this row's size above
                // it; at size 10, rows under 15 points apart form one paragraph. Size 0 counts as
                // 1.
                bool joined = i > 0 && rows[i - 1].Bottom - rows[i].Bottom < Math.Max(rows[i].Size, 1) * 1.5;
                if (joined)
                {
                    string last = paras[paras.Count - 1];
                    // After a character above 0x2E80 lines join with no space, otherwise with one
                    // space.
                    bool cjk = last.Length > 0 && last[last.Length - 1] > 0x2E80;
                    paras[paras.Count - 1] = last + (cjk ? "" : " ") + rows[i].Text;
                }
                else paras.Add(rows[i].Text);
            }
            return paras;
        }

        //按页取文字, 报告进度
        void EachPage(Action<Pig.Content.Page, List<TextRow>> action)
        {
            // The document stays open while every callback runs and is disposed after the last
            // page.
            using (Pig.PdfDocument pdf = OpenPdf())
            {
                List<int> pages = SelectedPages(pdf.NumberOfPages);
                for (int i = 0; i < pages.Count; i++)
                {
                    Pig.Content.Page page = pdf.GetPage(pages[i]);
                    action(page, PageRows(page));
                    // Reports from just above 5 up to 95 in integer steps; with 3 pages it sends
                    // 35, 65 and 95.
                    Progress(5 + (i + 1) * 90 / pages.Count);
                }
            }
        }

        //PDF转Word: docx 或 doc(RTF); 编辑方式为成段文字, 视图方式保留页面的行
        void PdfToWord()
        {
            // Without a form the public WordDoc and WordView fields decide.
            bool doc = form != null ? form.rbtnDoc.Checked : WordDoc;
            bool view = form != null ? form.rbtnView.Checked : WordView;
            OutputPath = Native(outputPrefix) + (doc ? ".doc" : ".docx");
            //每页的段落: (左缩进点数, 字号, 文字)
            List<List<Tuple<double, double, string>>> pages = new List<List<Tuple<double, double, string>>>();
            // A4 in points is the fallback when no page was read; otherwise the first page's size
            // is used for the whole document.
            double width = 595, height = 842;
            EachPage((page, rows) =>
            {
                if (pages.Count == 0) { width = page.Width; height = page.Height; }
                // View-mode indents are measured from the leftmost row, removing the page's own
                // left margin.
                double margin = rows.Count == 0 ? 0 : rows.Min(r => r.Left);
                // Edit mode stores indent and size 0, meaning neither is set on output.
                pages.Add(view ? rows.Select(r => Tuple.Create(r.Left - margin, r.Size, r.Text)).ToList()
                    : PageParagraphs(rows).Select(t => Tuple.Create(0.0, 0.0, t)).ToList());
            });
            if (doc)
            {
                StringBuilder rtf = new StringBuilder();
                // Paper size is in twips, 20 per point: 595 × 842 points gives
                // \paperw11900\paperh16840.
                rtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\paperw" + (int)(width * 20) + @"\paperh" + (int)(height * 20) + "\n");
                for (int p = 0; p < pages.Count; p++)
                {
                    if (p > 0) rtf.Append(@"\page" + "\n");
                    foreach (Tuple<double, double, string> para in pages[p])
                    {
                        // \li takes twips and \fs half-points, so a 12-point row indented 36
                        // points writes \li720\fs24.
                        rtf.Append(@"\pard\li" + (int)(para.Item1 * 20) + (para.Item2 > 0 ? @"\fs" + (int)(para.Item2 * 2) : "") + " ");
                        foreach (char c in para.Item3)
                        {
                            if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
                            else if (c > 127) rtf.Append(@"\u" + (short)c + "?");
                            else rtf.Append(c);
                        }
                        rtf.Append(@"\par" + "\n");
                    }
                }
                rtf.Append("}");
                File.WriteAllText(OutputPath, rtf.ToString(), Encoding.ASCII);
                return;
            }
            using (WordprocessingDocument word = WordprocessingDocument.Create(OutputPath, WordprocessingDocumentType.Document))
            {
                W.Body body = new W.Body();
                for (int p = 0; p < pages.Count; p++)
                {
                    // Pages are separated by a paragraph holding only a page break.
                    if (p > 0) body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
                    foreach (Tuple<double, double, string> para in pages[p])
                    {
                        W.ParagraphProperties pp = new W.ParagraphProperties(new W.Indentation { Left = ((int)(para.Item1 * 20)).ToString() });
                        W.RunProperties rp = new W.RunProperties();
                        // FontSize is in half-points like \fs; it is left out in edit mode so
                        // Word's default applies.
                        if (para.Item2 > 0) rp.Append(new W.FontSize { Val = ((int)(para.Item2 * 2)).ToString() });
                        // Preserve keeps leading and repeated spaces from the rows.
                        body.Append(new W.Paragraph(pp, new W.Run(rp, new W.Text(para.Item3) { Space = SpaceProcessingModeValues.Preserve })));
                    }
                }
                // One section sets the page size, in twips, for every page.
                body.Append(new W.SectionProperties(new W.PageSize { Width = (uint)(width * 20), Height = (uint)(height * 20) }));
                word.AddMainDocumentPart().Document = new W.Document(body);
            }
        }

        //PDF转Excel: 每页一个工作表, 文字按行列排入单元格
        void PdfToExcel()
        {
            OutputPath = Native(outputPrefix) + ".xlsx";
            XSSFWorkbook book = new XSSFWorkbook();
            EachPage((page, rows) =>
            {
                // Sheet names come from the source page number, so each selected page gets its own
                // name.
                ISheet sheet = book.CreateSheet("Page" + page.Number);
                //各段的左边位置相近(8点内)的为同一列
                List<double> columns = new List<double>();
                // Sorted segment left edges start a new column when more than 8 points past the
                // last column start: lefts 50, 55, 120 give columns 50 and 120.
                foreach (double left in rows.SelectMany(r => r.Cells).Select(c => c.Key).OrderBy(x => x))
                {
                    if (columns.Count == 0 || left - columns[columns.Count - 1] > 8) columns.Add(left);
                }
                for (int r = 0; r < rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r);
                    foreach (KeyValuePair<double, string> c in rows[r].Cells)
                    {
                        // A segment goes to the last column starting at most 8 points right of it,
                        // so 55 lands in column 50; the first column is the smallest left edge, so
                        // the index is never -1.
                        int col = columns.FindLastIndex(x => x <= c.Key + 8);
                        ICell cell = row.GetCell(col) ?? row.CreateCell(col);
                        // Only text already in the cell as a string is joined with the new segment
                        // by a space.
                        string text = cell.CellType == CellType.String ? (cell.StringCellValue + " " + c.Value).Trim() : c.Value;
                        // Parsing uses the invariant culture with Float style, so "1.5" becomes a
                        // number on any locale while "1,234" stays text.
                        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number)) cell.SetCellValue(number);
                        else cell.SetCellValue(text);
                    }
                }
            });
            // Gives the workbook one sheet when no page was processed.
            if (book.NumberOfSheets == 0) book.CreateSheet();
            using (FileStream fs = File.Create(OutputPath))
            {
                book.Write(fs);
            }
        }

        //PDF转PPT: 每页一张幻灯片, 页面的每行为一个文本框
        void PdfToPpt()
        {
            OutputPath = Native(outputPrefix) + ".pptx";
            List<Tuple<double, double, List<TextRow>>> slides = new List<Tuple<double, double, List<TextRow>>>();
            EachPage((page, rows) => slides.Add(Tuple.Create(page.Width, page.Height, rows)));
            // Slide size comes from the first page, or 720 × 540 points when there are no pages.
            double width = slides.Count > 0 ? slides[0].Item1 : 720, height = slides.Count > 0 ? slides[0].Item2 : 540;
            using (PresentationDocument ppt = PresentationDocument.Create(OutputPath, PresentationDocumentType.Presentation))
            {
                PresentationPart pres = ppt.AddPresentationPart();
                // The presentation reaches the master as rId1 and the theme as rId2, the master
                // reaches the layout as rId1 and the theme as rId2, and slides start at rId3 so
                // ids never collide.
                SlideMasterPart master = pres.AddNewPart<SlideMasterPart>("rId1");
                SlideLayoutPart layout = master.AddNewPart<SlideLayoutPart>("rId1");
                Feed(layout, "<p:sldLayout " + PptNs + "><p:cSld><p:spTree>" + PptGroup + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sldLayout>");
                Feed(master.AddNewPart<ThemePart>("rId2"), PptTheme);
                Feed(master, "<p:sldMaster " + PptNs + "><p:cSld><p:spTree>" + PptGroup + "</p:spTree></p:cSld>"
                    + "<p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
                    + "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
                // The master's theme part is also related from the presentation.
                pres.AddPart(master.ThemePart, "rId2");
                StringBuilder ids = new StringBuilder();
                for (int i = 0; i < slides.Count; i++)
                {
                    SlidePart slide = pres.AddNewPart<SlidePart>("rId" + (i + 3));
                    // Every slide uses the single layout.
                    slide.AddPart(layout, "rId1");
                    StringBuilder tree = new StringBuilder();
                    // Shape ids start at 2 because the group shape in PptGroup already uses id 1.
                    int id = 2;
                    foreach (TextRow row in slides[i].Item3)
                    {
                        // PDF y is flipped to a top-down offset: top = page height − bottom −
                        // size; on an 842-point page a 12-point row at bottom 700 sits 130 points
                        // down. Negative offsets are clamped to 0 below.
                        long x = (long)(row.Left * EMU), y = (long)((slides[i].Item2 - row.Bottom - row.Size) * EMU);
                        // Boxes reach to the page's right edge, at least one point wide, and are
                        // 1.5 times the font size tall; wrapping is off.
                        long cx = (long)Math.Max((slides[i].Item1 - row.Left) * EMU, EMU), cy = (long)(Math.Max(row.Size, 1) * 1.5 * EMU);
                        // sz is in hundredths of a point, and SecurityElement.Escape escapes the
                        // XML special characters in the text.
                        tree.Append("<p:sp><p:nvSpPr><p:cNvPr id=\"" + id + "\" name=\"Text " + id++ + "\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr>"
                            + "<p:spPr><a:xfrm><a:off x=\"" + x + "\" y=\"" + Math.Max(y, 0) + "\"/><a:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr>"
                            + "<p:txBody><a:bodyPr wrap=\"none\" lIns=\"0\" tIns=\"0\" rIns=\"0\" bIns=\"0\"/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\" sz=\"" + (int)(Math.Max(row.Size, 1) * 100) + "\"/><a:t>"
                            + SecurityElement.Escape(row.Text) + "</a:t></a:r></a:p></p:txBody></p:sp>");
                    }
                    Feed(slide, "<p:sld " + PptNs + "><p:cSld><p:spTree>" + PptGroup + tree + "</p:spTree></p:cSld><p:clrMapOvr><a:masterClrMapping/></p:clrMapOvr></p:sld>");
                    // Slide ids start at 256 and follow page order.
                    ids.Append("<p:sldId id=\"" + (256 + i) + "\" r:id=\"rId" + (i + 3) + "\"/>");
                }
                // The slide list element is written only when there is at least one slide.
                Feed(pres, "<p:presentation " + PptNs + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>"
                    + (slides.Count > 0 ? "<p:sldIdLst>" + ids + "</p:sldIdLst>" : "")
                    + "<p:sldSz cx=\"" + (long)(width * EMU) + "\" cy=\"" + (long)(height * EMU) + "\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
            }
        }

        const string PptNs = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        const string PptGroup = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";
        const string PptTheme = "<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" name=\"Office\"><a:themeElements>"
            + "<a:clrScheme name=\"Office\"><a:dk1><a:sysClr val=\"windowText\" lastClr=\"000000\"/></a:dk1><a:lt1><a:sysClr val=\"window\" lastClr=\"FFFFFF\"/></a:lt1>"
            + "<a:dk2><a:srgbClr val=\"1F497D\"/></a:dk2><a:lt2><a:srgbClr val=\"EEECE1\"/></a:lt2><a:accent1><a:srgbClr val=\"4F81BD\"/></a:accent1><a:accent2><a:srgbClr val=\"C0504D\"/></a:accent2>"
            + "<a:accent3><a:srgbClr val=\"9BBB59\"/></a:accent3><a:accent4><a:srgbClr val=\"8064A2\"/></a:accent4><a:accent5><a:srgbClr val=\"4BACC6\"/></a:accent5><a:accent6><a:srgbClr val=\"F79646\"/></a:accent6>"
            + "<a:hlink><a:srgbClr val=\"0000FF\"/></a:hlink><a:folHlink><a:srgbClr val=\"800080\"/></a:folHlink></a:clrScheme>"
            + "<a:fontScheme name=\"Office\"><a:majorFont><a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:majorFont><a:minorFont><a:latin typeface=\"Calibri\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:minorFont></a:fontScheme>"
            + "<a:fmtScheme name=\"Office\"><a:fillStyleLst><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:fillStyleLst>"
            + "<a:lnStyleLst><a:ln w=\"9525\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln><a:ln w=\"25400\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln><a:ln w=\"38100\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln></a:lnStyleLst>"
            + "<a:effectStyleLst><a:effectStyle><a:effectLst/></a:effectStyle><a:effectStyle><a:effectLst/></a:effectStyle><a:effectStyle><a:effectLst/></a:effectStyle></a:effectStyleLst>"
            + "<a:bgFillStyleLst><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:bgFillStyleLst></a:fmtScheme>"
            + "</a:themeElements></a:theme>";

        /// <summary>
        /// Replaces a part's content with the UTF-8 bytes of the given XML.
        /// </summary>
        static void Feed(OpenXmlPart part, string xml)
        {
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                part.FeedData(ms);
            }
        }

        //PDF转HTML: 每页一块, 每行按原位置
        void PdfToHtml()
        {
            OutputPath = Native(outputPrefix) + ".html";
            // The page title is the output file name, HTML-encoded.
            StringBuilder html = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(outputPrefix)) + "</title></head>\n<body style=\"background:#ccc\">\n");
            EachPage((page, rows) =>
            {
                // Each page becomes a white box sized in points and centred, with rows positioned
                // inside it.
                html.Append("<div style=\"position:relative;margin:10px auto;background:#fff;width:" + (int)page.Width + "pt;height:" + (int)page.Height + "pt\">\n");
                foreach (TextRow row in rows)
                {
                    // Uses the same top-down flip as the slides; white-space:pre keeps the spaces
                    // placed by PageRows.
                    html.Append("<p style=\"position:absolute;margin:0;white-space:pre;left:" + (int)row.Left + "pt;top:" + (int)(page.Height - row.Bottom - row.Size) + "pt;font-size:" + row.Size + "pt\">" + WebUtility.HtmlEncode(row.Text) + "</p>\n");
                }
                html.Append("</div>\n");
            });
            File.WriteAllText(OutputPath, html.Append("</body></html>\n").ToString(), Encoding.UTF8);
        }

        //PDF转TXT: 每页的行, 页与页之间空一行
        void PdfToTxt()
        {
            OutputPath = Native(outputPrefix) + ".txt";
            StringBuilder text = new StringBuilder();
            EachPage((page, rows) =>
            {
                // A blank line separates pages, but none is added while nothing has been written
                // yet.
                if (text.Length > 0) text.Append("\r\n");
                foreach (TextRow row in rows) text.Append(row.Text).Append("\r\n");
            });
            File.WriteAllText(OutputPath, text.ToString(), Encoding.UTF8);
        }

        //PDF转图片: 每页一个文件, 放在以文件名命名的文件夹, 格式为 Fconstant.pictureFormat
        void PdfToImage()
        {
            string ext;
            ImageFormat imageFormat;
            // Any unlisted format falls back to PNG.
            switch (Fconstant.pictureFormat)
            {
                case Fconstant.picFormat.JPG: ext = ".jpg"; imageFormat = ImageFormat.Jpeg; break;
                case Fconstant.picFormat.BMP: ext = ".bmp"; imageFormat = ImageFormat.Bmp; break;
                case Fconstant.picFormat.GIF: ext = ".gif"; imageFormat = ImageFormat.Gif; break;
                case Fconstant.picFormat.TIF: ext = ".tif"; imageFormat = ImageFormat.Tiff; break;
                case Fconstant.picFormat.EMF: ext = ".emf"; imageFormat = ImageFormat.Emf; break;
                case Fconstant.picFormat.WMF: ext = ".wmf"; imageFormat = ImageFormat.Wmf; break;
                default: ext = ".png"; imageFormat = ImageFormat.Png; break;
            }
            // Output here is a folder named like the prefix, created when missing.
            OutputPath = Native(outputPrefix);
            Directory.CreateDirectory(OutputPath);
            string name = Path.GetFileName(OutputPath);
            List<int> pages;
            // PdfPig is opened only to ask for the password and count pages; Docnet does the
            // rendering.
            using (Pig.PdfDocument pdf = OpenPdf())
            {
                pages = SelectedPages(pdf.NumberOfPages);
            }
            //144 dpi
            using (IDocReader reader = DocLib.Instance.GetDocReader(Native(inputPath), OpenPassword(), new PageDimensions(2.0)))
            {
                // Docnet pages are zero-based, hence pages[i] − 1; the password comes from
                // OpenPassword's cached answer.
                for (int i = 0; i < pages.Count; i++)
                {
                    using (IPageReader pageReader = reader.GetPageReader(pages[i] - 1))
                    using (Bitmap bmp = PageBitmap(pageReader))
                    {
                        // Files are named after the folder plus the page number, e.g.
                        // report_3.png.
                        string file = Path.Combine(OutputPath, name + "_" + pages[i] + ext);
                        // Metafiles go through SaveMetafile at 144 dpi to match the render; other
                        // formats use Bitmap.Save.
                        if (imageFormat == ImageFormat.Emf || imageFormat == ImageFormat.Wmf) SaveMetafile(bmp, file, imageFormat == ImageFormat.Wmf, 144);
                        else bmp.Save(file, imageFormat);
                    }
                    Progress(5 + (i + 1) * 90 / pages.Count);
                }
            }
        }

        //页面图像 (BGRA) 画在白底上
        static Bitmap PageBitmap(IPageReader pageReader)
        {
            int w = pageReader.GetPageWidth(), h = pageReader.GetPageHeight();
            byte[] raw = pageReader.GetImage();
            Bitmap page = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            using (Bitmap argb = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                BitmapData data = argb.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, argb.PixelFormat);
                // The buffer is copied in one block, which assumes it holds exactly w × h × 4
                // bytes in the 32-bit bitmap's row order.
                Marshal.Copy(raw, 0, data.Scan0, raw.Length);
                argb.UnlockBits(data);
                using (Graphics g = Graphics.FromImage(page))
                {
                    // Drawing onto a white 24-bit bitmap turns transparent areas white and gives
                    // SaveMetafile the 24bpp layout it locks; the caller disposes the result.
                    g.Clear(Color.White);
                    g.DrawImage(argb, 0, 0, w, h);
                }
            }
            return page;
        }

        //EMF/WMF: 一条 StretchDIBits 记录画出整页位图 (GDI+ 只能读图元文件, 不能写)
        static void SaveMetafile(Bitmap bmp, string path, bool wmf, int dpi)
        {
            // 24-bit DIB rows are padded to a multiple of 4 bytes: width 5 gives 15 bytes, rounded
            // up to 16.
            int w = bmp.Width, h = bmp.Height, stride = (w * 3 + 3) & ~3;
            byte[] bits = new byte[stride * h];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < h; y++)
            {
                // Only w × 3 bytes per row are copied, so the padding bytes stay zero.
                Marshal.Copy(data.Scan0 + y * data.Stride, bits, (h - 1 - y) * stride, w * 3);    //DIB 自下而上
            }
            bmp.UnlockBits(data);
            using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
            {
                Action dib = () =>
                {
                    // Writes the 40-byte BITMAPINFOHEADER (size, width, positive height for
                    // bottom-up rows, 1 plane, 24 bits, no compression, image size, resolution,
                    // colour counts) and then the pixel bits.
                    bw.Write(40); bw.Write(w); bw.Write(h); bw.Write((short)1); bw.Write((short)24);
                    // Resolution is in pixels per metre: 144 dpi gives 1440000 / 254 = 5669.
                    bw.Write(0); bw.Write(bits.Length); bw.Write(dpi * 10000 / 254); bw.Write(dpi * 10000 / 254); bw.Write(0); bw.Write(0);
                    bw.Write(bits);
                };
                if (!wmf)
                {
                    // The record is an 80-byte fixed part, the 40-byte bitmap header and the bits;
                    // the file total adds the 108-byte header and the 20-byte end record, matching
                    // the bytes written below.
                    int stretchSize = 80 + 40 + bits.Length, total = 108 + stretchSize + 20;
                    //EMR_HEADER
                    bw.Write(1); bw.Write(108); bw.Write(0); bw.Write(0); bw.Write(w - 1); bw.Write(h - 1);
                    // Frame in hundredths of a millimetre: 1190 pixels at 144 dpi gives 1190 ×
                    // 2540 / 144 = 20990.
                    bw.Write(0); bw.Write(0); bw.Write(w * 2540 / dpi); bw.Write(h * 2540 / dpi);
                    // The record count 3 covers the header, the bitmap record and the end record.
                    bw.Write(0x464D4520); bw.Write(0x10000); bw.Write(total); bw.Write(3); bw.Write((short)1); bw.Write((short)0);
                    bw.Write(0); bw.Write(0); bw.Write(0);
                    // Reference size in pixels and then millimetres: 1190 pixels at 144 dpi gives
                    // 1190 × 254 / 1440 = 209.
                    bw.Write(w); bw.Write(h); bw.Write(w * 254 / (dpi * 10)); bw.Write(h * 254 / (dpi * 10));
                    bw.Write(0); bw.Write(0); bw.Write(0);
                    // The same size in micrometres.
                    bw.Write(w * 25400 / dpi); bw.Write(h * 25400 / dpi);
                    //EMR_STRETCHDIBITS
                    bw.Write(81); bw.Write(stretchSize); bw.Write(0); bw.Write(0); bw.Write(w - 1); bw.Write(h - 1);
                    bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(w); bw.Write(h);
                    // Offsets 80 and 120 locate the bitmap header and the bits inside the record;
                    // source and destination both cover the whole bitmap.
                    bw.Write(80); bw.Write(40); bw.Write(120); bw.Write(bits.Length); bw.Write(0); bw.Write(0x00CC0020); bw.Write(w); bw.Write(h);
                    dib();
                    //EMR_EOF
                    bw.Write(14); bw.Write(20); bw.Write(0); bw.Write(16); bw.Write(20);
                }
                else
                {
                    // WMF sizes count 16-bit words: the bitmap record is its 28-byte fixed part
                    // plus header and bits, halved; the total adds the 9-word header, two 5-word
                    // window records and the 3-word end record, leaving out the placeable header.
                    int stretchWords = (28 + 40 + bits.Length) / 2, totalWords = 9 + 5 + 5 + stretchWords + 3;
                    //placeable header
                    short[] head = { unchecked((short)0xCDD7), unchecked((short)0x9AC6), 0, 0, 0, (short)w, (short)h, (short)dpi, 0, 0 };
                    short sum = 0;
                    // The checksum is the XOR of the ten preceding words.
                    foreach (short s in head) { bw.Write(s); sum ^= s; }
                    bw.Write(sum);
                    //META_HEADER
                    bw.Write((short)1); bw.Write((short)9); bw.Write((short)0x300); bw.Write(totalWords); bw.Write((short)0); bw.Write(stretchWords); bw.Write((short)0);
                    //META_SETWINDOWORG, META_SETWINDOWEXT
                    bw.Write(5); bw.Write((short)0x20B); bw.Write((short)0); bw.Write((short)0);
                    // The window extent is the bitmap size in pixels, written height first.
                    bw.Write(5); bw.Write((short)0x20C); bw.Write((short)h); bw.Write((short)w);
                    //META_STRETCHDIB
                    bw.Write(stretchWords); bw.Write((short)0xF43); bw.Write(0x00CC0020); bw.Write((short)0);
                    // Source and destination rectangles both span the whole bitmap, each written
                    // height before width.
                    bw.Write((short)h); bw.Write((short)w); bw.Write((short)0); bw.Write((short)0); bw.Write((short)h); bw.Write((short)w); bw.Write((short)0); bw.Write((short)0);
                    dib();
                    //META_EOF
                    bw.Write(3); bw.Write((short)0);
                }
            }
        }
    }
}
