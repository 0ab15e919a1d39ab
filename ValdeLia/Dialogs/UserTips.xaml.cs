/*
 * Notice about the account's trial or membership, shown top-most by the title bar.
 */
using System.Windows;

namespace ValdeLia.Dialogs
{
    public partial class UserTips : Window
    {
        public UserTips(string message)
        {
            InitializeComponent();
            txtMessage.Text = message;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
