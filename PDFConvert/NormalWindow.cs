/*
 * Base of the tool's stand-alone windows (the welcome splash): a BaseWindow shown in the taskbar.
 */
namespace PDFConvert
{
    public class NormalWindow : BaseWindow
    {
    }
}
