/*
 * Converts files for one conversion kind, fixed by the subclass's Format value. GetPageCount reads
 * a row's page count: PDFs go through PdfPig with the row's password, and other files go through
 * Fpagenum. InitPageList turns the row's range text into sorted page numbers capped by that count.
 * ConvertFile and MergeFile both go through RunConvert, which rebuilds the page list and
 * configures one bllConvert.Convert from the row, the SystemInfos settings and Transffer.sm_bReg.
 * It then runs the converter, always closes it, and returns its output path or throws. TotalPages
 * must already hold the page count, since pages beyond it are dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFConvert.bllConvert;
using PDFConvert.Common.Enums;
using PDFConvert.Common.Models;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;
using ValdeLia.Utility;

namespace PDFConvert.Common
{
    /// <summary>
    /// 一种转换类型的转换器: 可接受的文件, 页数与页码, 以及用 WinForms 程序的转换代码 (bllConvert.Convert) 完成转换.
    /// 非会员 (Transffer.sm_bReg 为 false) 每个文件只转换前 SystemInfos.MaxPage 页
    /// </summary>
    public abstract class AbstractConvert
    {
        /// <summary>
        /// 转换代码中对应的功能格式
        /// </summary>
        protected abstract Fconstant.FORMAT Format { get; }

        /// <summary>
        /// 支持的文件类型名称, 如 "PDF"
        /// </summary>
        public string GetFileFormat(ConvertFormat format)
        {
            return Fconstant.GetFunFileExt(Format, "PDF", "图片", "Word", "Excel", "PPT", "电子书", "CAJ", "", "");
        }

        /// <summary>
        /// 打开文件对话框的过滤器
        /// </summary>
        public string GetFileExt(ConvertFormat format)
        {
            return Fconstant.GetFileFilter(Format);
        }

        /// <summary>
        /// 扩展名 (带点) 是否可以转换
        /// </summary>
        public bool ChekFileExt(string ext, ConvertFormat format)
        {
            return Fconstant.ChekFileExt(ext.ToLower(), Format);
        }

        /// <summary>
        /// 页数; -1 需要密码或密码错误 (PDF, 用 item.Password 打开), -2 读取失败 (原因在 item.Error)
        /// </summary>
        public int GetPageCount(ItemInfomation item)
        {
            try
            {
                // Only a .pdf extension, in any letter case, is opened with PdfPig; every other
                // file goes to Fpagenum.
                if (Path.GetExtension(item.SourceFilePath).ToLower() == ".pdf")
                {
                    // A null password is sent as an empty string, and the document is disposed
                    // once the count is read.
                    using (PdfDocument pdf = PdfDocument.Open(item.SourceFilePath, new ParsingOptions { Password = item.Password ?? "" }))
                    {
                        return pdf.NumberOfPages;
                    }
                }
                // A non-numeric result makes int.Parse throw, which the general catch turns into
                // -2.
                int count = int.Parse(Fpagenum.filePageCountGet(item.SourceFilePath));
                if (count <= 0)
                {
                    throw new InvalidDataException("无法读取文件页数");
                }
                return count;
            }
            catch (PdfDocumentEncryptedException)
            {
                // An encrypted PDF that cannot be opened with the given password gives -1 without
                // setting Error.
                return -1;
            }
            catch (Exception ex)
            {
                item.Error = ex;
                return -2;
            }
        }

        /// <summary>
        /// 把页码范围 PageRangSave (如 "1-3,5") 解析到 Pagelist (升序, 不超过总页数); "全部" 或不合法时为空表.
        /// isLimit 为 true 时, 非会员只保留前 MaxPage 页
        /// </summary>
        public void InitPageList(ItemInfomation item, bool isLimit)
        {
            List<int> pages = new List<int>();
            string range = Fpagenum.strMergeNum(item.PageRangSave, true);
            if (Fpagenum.VerifyNumber(range, true))
            {
                foreach (string part in range.Split(','))
                {
                    string[] ends = part.Split('-');
                    // A single number has one part, so first and last are equal; "5-3" gives first
                    // 5 and last 3.
                    int first = int.Parse(ends[0]), last = int.Parse(ends[ends.Length - 1]);
                    // Reversed ends are walked low to high, stopping at TotalPages: with 4 pages
                    // "3-9" adds 3 and 4, and with TotalPages 0 or below nothing is added.
                    for (int page = Math.Min(first, last); page <= Math.Max(first, last) && page <= item.TotalPages; page++)
                    {
                        pages.Add(page);
                    }
                }
            }
            if (isLimit && !Transffer.sm_bReg)
            {
                pages.RemoveAll(page => page > SystemInfos.Singleton.MaxPage);
            }
            // Overlapping parts are merged and sorted: "5,1-3,2" becomes 1, 2, 3, 5.
            item.Pagelist = pages.Distinct().OrderBy(page => page).ToList();
        }

        /// <summary>
        /// 转换一个文件, 结果写入 item.FileConvertPath; 失败时抛出异常
        /// </summary>
        public virtual void ConvertFile(ItemInfomation item)
        {
            item.FileConvertPath = RunConvert(item, Format, item.SourceFilePath, GetOutputPrefix(item), null);
        }

        /// <summary>
        /// 把几个文件合并转换为一个, 结果写入每一项的 FileConvertPath; 失败时抛出异常
        /// </summary>
        public virtual void MergeFile(ItemInfomation[] items)
        {
            // The first row supplies the password, output name and options, so items must hold at
            // least one row; the merge list holds every row's path in list order, the first
            // included.
            string output = RunConvert(items[0], Format, items[0].SourceFilePath, GetOutputPrefix(items[0]), items.Select(item => item.SourceFilePath).ToList());
            foreach (ItemInfomation item in items)
            {
                item.FileConvertPath = output;
            }
        }

        /// <summary>
        /// 输出文件的路径 (不含扩展名): 原文件夹 (OutMode "0") 或自定义目录 (OutMode "1") 下的同名文件
        /// </summary>
        protected string GetOutputPrefix(ItemInfomation item)
        {
            // Any OutMode other than "1" uses the source's own folder; for docs\report.pdf in mode
            // "0" the prefix is docs\report.
            string dir = SystemInfos.Singleton.OutMode == "1" ? SystemInfos.Singleton.OutDir : Path.GetDirectoryName(item.SourceFilePath);
            return Path.Combine(dir, Path.GetFileNameWithoutExtension(item.SourceFilePath));
        }

        /// <summary>
        /// 用 bllConvert.Convert 转换 inputPath, 带上行的密码与页码范围 (合并时不用) 及非会员的页数限制; 返回结果路径
        /// </summary>
        protected string RunConvert(ItemInfomation item, Fconstant.FORMAT format, string inputPath, string outputPrefix, List<string> mergeFiles)
        {
            InitPageList(item, true);
            bllConvert.Convert convert = new bllConvert.Convert(inputPath, outputPrefix, format, null);
            string error = null;
            // Only the last reported message is kept, and it is thrown after Close, so a reported
            // error fails the row even when SaveConvert returns normally.
            convert.ErrorMessageEvent += (sender, e) => error = e.message;
            convert.Password = item.Password;
            // Merges send no page range; otherwise the list is joined as is, so [1,2,3,5] becomes
            // "1,2,3,5".
            convert.PageRange = mergeFiles == null ? string.Join(",", item.Pagelist) : "";
            convert.MaxPages = Transffer.sm_bReg ? 0 : SystemInfos.Singleton.MaxPage;
            convert.MergeFiles = mergeFiles;
            // NotePat "1", the doc output setting, turns WordDoc on, and the Quality pattern turns
            // WordView on.
            convert.WordDoc = SystemInfos.Singleton.NotePat == "1";
            convert.WordView = item.Pattern == ConvertPattern.Quality;
            try
            {
                if (!convert.Can_work())
                {
                    // An empty OtherMessage falls back to a fixed text; the finally block still
                    // closes the converter.
                    throw new Exception(convert.OtherMessage != "" ? convert.OtherMessage : "文件无法打开");
                }
                convert.SaveConvert(null, Path.GetExtension(inputPath).ToLower(), null);
            }
            finally
            {
                convert.Close();
            }
            if (error != null)
            {
                throw new Exception(error);
            }
            return convert.OutputPath;
        }
    }
}
