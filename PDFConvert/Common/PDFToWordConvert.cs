/*
 * PDF to Word: only the Format value is set here; all conversion logic is inherited from
 * AbstractConvert.
 */
using PDFConvert.bllConvert;

namespace PDFConvert.Common
{
    /// <summary>
    /// PDF转Word
    /// </summary>
    public class PDFToWordConvert : AbstractConvert
    {
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.FPDFTOWORD; }
        }
    }
}
