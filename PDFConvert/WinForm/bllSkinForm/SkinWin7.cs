/*
 * Base for the main form, which only removes the system border.
 */
using System.Windows.Forms;

namespace PDFConvert.bllSkinForm
{
    /// <summary>
    /// 主窗体基类：无系统边框，标题栏由窗体自己画
    /// </summary>
    public class SkinWin7 : Form
    {
        public SkinWin7()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
