/*
 * Excel to PDF: supplies only the Format value; every other step is inherited from
 * AbstractConvert.
 */
using PDFConvert.bllConvert;

namespace PDFConvert.Common
{
    /// <summary>
    /// Excel转PDF
    /// </summary>
    public class ExcelToPDFConvert : AbstractConvert
    {
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.FEXCELTOPDF; }
        }
    }
}
