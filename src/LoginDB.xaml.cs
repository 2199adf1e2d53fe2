/*
 * A modal login dialog that closes with a true result when the login button is clicked, after
 * which the caller reads the entered user name and password.
 */
using System.Windows;
using System.Windows.Controls;

namespace MyCalManager
{
    /// <summary>
    /// Interaktionslogik für LoginDB.xaml
    /// </summary>
    public partial class LoginDB : Window
    {
        public LoginDB()
        {
            InitializeComponent();
        }

        private void btnlogin_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return true.
            this.DialogResult = true;
        }

        public string Username
        {
            get { return txtUserName.Text; }
        }

        public string Password
        {
            get { return txtPassWord.Password; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the user-name box on load so typing starts there.
            txtUserName.Focus();
        }

        private void btncancel_Click(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
