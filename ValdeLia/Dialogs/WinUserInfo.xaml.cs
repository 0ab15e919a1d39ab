/*
 * The signed-in account's name, id and package; the upgrade button asks the title bar to open the
 * purchase page (ActionPublisher.LoginOrBuy).
 */
using System.Windows;
using ValdeLia.Utility;

namespace ValdeLia.Dialogs
{
    public partial class WinUserInfo : Window
    {
        public WinUserInfo()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            DataContext = new WinUserInfoViewModel();
        }

        private void btnUpgrade_Click(object sender, RoutedEventArgs e)
        {
            Close();
            ActionPublisher.Singleton.OnLoginOrBuy();
        }
    }
}
