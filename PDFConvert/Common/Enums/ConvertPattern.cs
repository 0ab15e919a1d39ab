namespace PDFConvert.Common.Enums
{
    /// <summary>
    /// 转换方式: 速度优先或质量优先
    /// </summary>
    public enum ConvertPattern
    {
        Quality,
        Speed
    }
}
