namespace PDFConvert.Common.Enums
{
    /// <summary>
    /// 转换类型: 主界面菜单项的 Tag 名, 页面代码所用的名字取同一个值
    /// </summary>
    public enum ConvertFormat
    {
        PDF2Word,
        PDF2File = PDF2Word,
        PDF2Excel,
        Word2PDF,
        Excel2PDF,
        PDFMerge,
        MergePdf = PDFMerge,
        PDFSplit,
        Image2Word,
        ImagesToPDF = Image2Word
    }
}
