using System.Windows.Controls;

namespace ValdeLia.UserControls
{
    /// <summary>
    /// 标题栏下拉菜单的菜单项
    /// </summary>
    public class ImageMenuItems : MenuItem
    {
    }
}
