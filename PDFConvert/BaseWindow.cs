/*
 * Base for the tool's borderless windows: sets the icon, a transparent frame with no window style
 * centered on screen, the shared font and the BaseWindowStyle resource, and takes its title from
 * Transffer.FormTitle.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace PDFConvert
{
    public class BaseWindow : Window
    {
        // constructor
        public BaseWindow()
        {
            this.Icon = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Images/logo.ico", UriKind.RelativeOrAbsolute));

            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            this.Background = Brushes.Transparent;
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            this.FontFamily = new FontFamily("Microsoft YaHei");
            this.FontSize = 16;
            this.FontWeight = FontWeights.Medium;
            this.Style = (Style)App.Current.Resources["BaseWindowStyle"];
            Title = ValdeLia.Utility.Transffer.FormTitle;
        }
    }
}
