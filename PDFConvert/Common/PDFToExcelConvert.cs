/*
 * PDF to Excel: only the Format value differs; page counting, ranges and conversion come from
 * AbstractConvert.
 */
using PDFConvert.bllConvert;

namespace PDFConvert.Common
{
    /// <summary>
    /// PDF转Excel
    /// </summary>
    public class PDFToExcelConvert : AbstractConvert
    {
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.FPDFTOEXCEL; }
        }
    }
}
