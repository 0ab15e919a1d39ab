/*
 * PDF merge: supplies only the Format value; merging uses the inherited MergeFile, which passes
 * every row's path.
 */
using PDFConvert.bllConvert;

namespace PDFConvert.Common
{
    /// <summary>
    /// PDF合并: 列表中的PDF合并为一个 (MergeFile)
    /// </summary>
    public class PDFMergeConvert : AbstractConvert
    {
        protected override Fconstant.FORMAT Format
        {
            get { return Fconstant.FORMAT.FPSMERGE; }
        }
    }
}
