/*
 * PDF split: supplies only the Format value and converts through the inherited RunConvert
 * unchanged.
 */
using PDFConvert.bllConvert;

namespace PDFConvert.Common
{
    /// <summary>
    /// PDF分割: 每页一个PDF, 结果为所在文件夹
    /// </summary>
    public class PDFSplitConvert : AbstractConvert
    {
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.FPSSPLIT; }
        }
    }
}
