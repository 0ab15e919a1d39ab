/*
 * Counts the pages of a file by its extension, and turns page-range text typed by the user into
 * validated page numbers. filePageCountGet uses PdfPig for PDF, the Open XML SDK for docx, xlsx
 * and pptx, and NPOI for xls, doc and ppt. It returns the count as a string, with "0" for any
 * failure. The range methods chain: strMergeNum normalises the text, VerifyNumber checks its
 * shape, and verifyValidate or ParsePages check or expand it against a page count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace PDFConvert.bllConvert
{
    /// <summary>
    /// 页数与页码范围
    /// </summary>
    public static class Fpagenum
    {
        /// <summary>
        /// 文件的页数 (PDF 页, Word 页, Excel 工作表, PPT 幻灯片; 图片与电子书为 1; 读不出为 0)
        /// </summary>
        public static string filePageCountGet(string path)
        {
            // Turns backslashes into the platform separator, so Windows-style paths also open on
            // Linux.
            string file = path.Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                switch (Path.GetExtension(file).ToLower())
                {
                    case ".pdf":
                        return PdfPageCount(file).ToString();
                    case ".docx":
                        using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
                        {
                            ExtendedFilePropertiesPart app = doc.ExtendedFilePropertiesPart;
                            // Pages in the extended properties is used only when it parses and is
                            // positive. Otherwise the count is 1 plus the explicit page breaks, so
                            // two breaks give "3"; automatic page flow is not counted.
                            if (app != null && app.Properties.Pages != null && int.TryParse(app.Properties.Pages.Text, out int pages) && pages > 0)
                            {
                                return pages.ToString();
                            }
                            //未记录页数时按分页符估算
                            return (1 + doc.MainDocumentPart.Document.Body.Descendants<W.Break>().Count(b => b.Type != null && b.Type.Value == W.BreakValues.Page)).ToString();
                        }
                    case ".xlsx":
                        using (SpreadsheetDocument doc = SpreadsheetDocument.Open(file, false))
                        {
                            // Excel files count sheets, not printed pages.
                            return doc.WorkbookPart.Workbook.Sheets.Count().ToString();
                        }
                    case ".pptx":
                        using (PresentationDocument doc = PresentationDocument.Open(file, false))
                        {
                            return doc.PresentationPart.Presentation.SlideIdList.Count().ToString();
                        }
                    case ".xls":
                        using (FileStream fs = File.OpenRead(file))
                        {
                            return new HSSFWorkbook(fs).NumberOfSheets.ToString();
                        }
                    case ".doc":
                        // A stream that is not the expected property set makes the cast throw, and
                        // the catch returns "0".
                        return ((SummaryInformation)OlePropertySet(file, SummaryInformation.DEFAULT_STREAM_NAME)).PageCount.ToString();
                    case ".ppt":
                        return ((DocumentSummaryInformation)OlePropertySet(file, DocumentSummaryInformation.DEFAULT_STREAM_NAME)).SlideCount.ToString();
                    default:
                        // Images, e-books and any other extension count as one page, without
                        // opening the file.
                        return "1";
                }
            }
            catch
            {
                return "0";
            }
        }

        static int PdfPageCount(string file)
        {
            try
            {
                using (UglyToad.PdfPig.PdfDocument pdf = UglyToad.PdfPig.PdfDocument.Open(file))
                {
                    return pdf.NumberOfPages;
                }
            }
            catch (UglyToad.PdfPig.Exceptions.PdfDocumentEncryptedException)
            {
                //有打开密码: 页树的数字不加密, 取页树字典(有 /Kids)中最大的 /Count; 页树在加密的对象流中时读不出
                string raw = System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
                // Latin-1 (code page 28591) maps each byte to one char, so the PDF's ASCII syntax
                // survives the conversion. The regex matches dictionaries that hold /Kids and no
                // nested << or >>. The root Pages node counts all leaf pages, so the largest
                // /Count is the total, and the result is 0 when nothing matches.
                int count = 0;
                foreach (Match tree in Regex.Matches(raw, @"<<(?:(?!<<|>>).)*?/Kids(?:(?!<<|>>).)*?>>", RegexOptions.Singleline))
                {
                    Match m = Regex.Match(tree.Value, @"/Count\s+(\d+)");
                    if (m.Success) count = Math.Max(count, int.Parse(m.Groups[1].Value));
                }
                return count;
            }
        }

        static PropertySet OlePropertySet(string file, string name)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                POIFSFileSystem ole = new POIFSFileSystem(fs);
                return PropertySetFactory.Create(ole.Root, name);
            }
        }

        /// <summary>
        /// 整理页码文字: 全角与其他分隔符换成 , 与 -, 去空白; merge 为 true 时去掉重复与首尾的分隔符
        /// </summary>
        public static string strMergeNum(string pages, bool merge)
        {
            if (pages == null) return string.Empty;
            // Example: " 1，3～5 " becomes "1,3-5". Full-width digits shift by their code distance,
            // so '３' becomes '3'.
            string s = Regex.Replace(pages, @"\s", string.Empty);
            s = Regex.Replace(s, "[，、;；]", ",");
            s = Regex.Replace(s, "[－—~～]", "-");
            s = Regex.Replace(s, "[０-９]", m => ((char)(m.Value[0] - '０' + '0')).ToString());
            if (merge)
            {
                // With merge, ",1,,3--5," becomes "1,3-5". Without it, doubled separators stay,
                // and VerifyNumber then rejects them.
                s = Regex.Replace(s, ",{2,}", ",");
                s = Regex.Replace(s, "-{2,}", "-");
                s = s.Trim(',', '-');
            }
            return s;
        }

        /// <summary>
        /// 页码文字是否只由页码组成: "3", "1-5", "1,3-4" (range 为 false 时不许 a-b)
        /// </summary>
        public static bool VerifyNumber(string pages, bool range)
        {
            // No item may be 0 or start with 0: "1,3-4" passes, while "0", "01", "3-" and "1,"
            // fail; with range false, "1-5" also fails. pages must not be null.
            string item = range ? @"[1-9]\d*(-[1-9]\d*)?" : @"[1-9]\d*";
            return Regex.IsMatch(pages, "^" + item + "(," + item + ")*$");
        }

        /// <summary>
        /// 页码是否都在 1..pageCount 内且 a-b 中 a 不大于 b (lang, formName, fileName 为调用处)
        /// </summary>
        public static bool verifyValidate(string lang, string formName, string fileName, string pages, int pageCount)
        {
            foreach (string part in pages.Split(','))
            {
                string[] ab = part.Split('-');
                // "1-2-3" parses a = 1 and b = 3 before the ab.Length test rejects it. A single
                // number gives a = b. An empty part, or a number too large for int, fails
                // TryParse.
                if (!int.TryParse(ab[0], out int a) || !int.TryParse(ab[ab.Length - 1], out int b) || ab.Length > 2)
                {
                    return false;
                }
                // With pageCount 10, "2-5,8" passes, while "5-2" and "11" fail.
                if (a < 1 || a > b || b > pageCount)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 页码范围文字里 1..pageCount 内的页(升序, 不重复); 空或不合法时为空表
        /// </summary>
        internal static List<int> ParsePages(string pages, int pageCount)
        {
            List<int> list = new List<int>();
            string s = strMergeNum(pages, true);
            // Text that is still invalid after normalising gives an empty list rather than an
            // error.
            if (s.Length == 0 || !VerifyNumber(s, true))
            {
                return list;
            }
            foreach (string part in s.Split(','))
            {
                string[] ab = part.Split('-');
                // A number beyond int range passes VerifyNumber and makes int.Parse throw
                // OverflowException.
                int a = int.Parse(ab[0]), b = int.Parse(ab[ab.Length - 1]);
                // A reversed range is accepted here, and pages past pageCount are cut off. With
                // pageCount 6, "5-3,2,9" yields 3, 4, 5, then 2, then nothing for 9, and after
                // sorting 2, 3, 4, 5.
                for (int p = Math.Min(a, b); p <= Math.Min(Math.Max(a, b), pageCount); p++)
                {
                    list.Add(p);
                }
            }
            return list.Distinct().OrderBy(p => p).ToList();
        }
    }
}
