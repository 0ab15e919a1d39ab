using PDFConvert.bllConvert;

namespace PDFConvert.Common
{
    /// <summary>
    /// Word转PDF
    /// </summary>
    public class WordToPDFConvert : AbstractConvert
    {
        /// <summary>
        /// Word to PDF: a Format value only; files are counted, limited and converted by
        /// AbstractConvert.
        /// </summary>
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.FWORDTOPDF; }
        }
    }
}
