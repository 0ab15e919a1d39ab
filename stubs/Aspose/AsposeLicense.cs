// Stands in for the paid Aspose libraries' licence classes (Aspose.Pdf, Aspose.Words, Aspose.Cells, Aspose.Slides),
// which frmMainInfo.License() calls at start. Aspose is not used: every SetLicense refuses as with an absent licence
// file, and the caller swallows the exception. Nothing else of Aspose is given, only the namespaces the usings name.
using System.IO;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
            throw new FileNotFoundException("Cannot find license '" + licenseName + "'.", licenseName);
        }
    }
}

namespace Aspose.Pdf.Facades { }
namespace Aspose.Pdf.Devices { }
namespace Aspose.Pdf.Contents { }

namespace Aspose.Words
{
    public class License : Aspose.Pdf.License { }
}

namespace Aspose.Cells
{
    public class License : Aspose.Pdf.License { }
}

namespace Aspose.Slides
{
    public class License : Aspose.Pdf.License { }
}
