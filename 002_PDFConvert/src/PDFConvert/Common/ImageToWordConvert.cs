using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFConvert.bllConvert;
using PDFConvert.Common.Models;

namespace PDFConvert.Common
{
    /// <summary>
    /// 图片转Word: 图片 (合并时为所有图片) 先转为一个临时PDF, 再由PDF转为Word
    /// </summary>
    public class ImageToWordConvert : AbstractConvert
    {
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.OfficeToImg; }
        }

        public override void ConvertFile(ItemInfomation item)
        {
            item.FileConvertPath = ImageToWord(item, null);
        }

        public override void MergeFile(ItemInfomation[] items)
        {
            string output = ImageToWord(items[0], items.Select(item => item.SourceFilePath).ToList());
            foreach (ItemInfomation item in items)
            {
                item.FileConvertPath = output;
            }
        }

        private string ImageToWord(ItemInfomation item, List<string> mergeFiles)
        {
            string pdf = RunConvert(item, Format, item.SourceFilePath, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), mergeFiles);
            try
            {
                // a merge's page range is left out in both steps
                return RunConvert(item, Fconstant.FORMAT.FPDFTOWORD, pdf, GetOutputPrefix(item), mergeFiles);
            }
            finally
            {
                File.Delete(pdf);
            }
        }
    }
}
