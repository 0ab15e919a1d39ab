/*
 * Returns a new converter on each call, chosen by conversion kind. Aliases such as PDF2File,
 * MergePdf and ImagesToPDF share values with PDF2Word, PDFMerge and Image2Word, so they reach
 * those cases. Any kind without a case throws NotSupportedException carrying the kind's name.
 */
using System;
using PDFConvert.Common.Enums;

namespace PDFConvert.Common
{
    /// <summary>
    /// 按转换类型创建转换器
    /// </summary>
    public static class ConvertFactory
    {
        public static AbstractConvert CreateConvert(ConvertFormat format)
        {
            switch (format)
            {
                case ConvertFormat.PDF2Word: return new PDFToWordConvert();
                case ConvertFormat.PDF2Excel: return new PDFToExcelConvert();
                case ConvertFormat.Word2PDF: return new WordToPDFConvert();
                case ConvertFormat.Excel2PDF: return new ExcelToPDFConvert();
                case ConvertFormat.PDFMerge: return new PDFMergeConvert();
                case ConvertFormat.PDFSplit: return new PDFSplitConvert();
                case ConvertFormat.Image2Word: return new ImageToWordConvert();
                default: throw new NotSupportedException(format.ToString());
            }
        }
    }
}
