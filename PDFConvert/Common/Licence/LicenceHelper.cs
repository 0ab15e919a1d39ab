/*
 * Applies one licence file from the program folder to the PDF, Words and Cells components in that
 * order; the first exception, such as a missing file, silently ends the sequence.
 */
using System;
using System.IO;

namespace PDFConvert.Common.Licence
{
    /// <summary>
    /// PDF 组件的许可证: 从程序目录的 Aspose.Total.lic 载入; 载入失败时组件以评估方式工作, 不影响启动
    /// </summary>
    public static class LicenceHelper
    {
        public static void InitPDFLicence()
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Aspose.Total.lic");
                new Aspose.Pdf.License().SetLicense(path);
                new Aspose.Words.License().SetLicense(path);
                new Aspose.Cells.License().SetLicense(path);
            }
            catch { }
        }
    }
}
