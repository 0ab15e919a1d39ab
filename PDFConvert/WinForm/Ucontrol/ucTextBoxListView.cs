using System.Windows.Forms;

namespace PDFConvert.WinForm.Ucontrol
{
    /// <summary>
    /// 列表内编辑用文本框(字体与位置由 xmlHandle.comPropertyUcTextBoxListView 按语言设置)
    /// </summary>
    public class ucTextBoxListView : TextBox
    {
    }
}
