/*
 * Administrator sign-in dialog. The login button compares the typed password with the stored
 * service password. On a match it starts the program at TrackUserActivity.ExecutablePath with an
 * argument string from resources, then closes reporting false. The close button looks for either
 * of two marker words in tbBody. If one is present, it switches the saved database setting to
 * "Archive", opens the patient list and closes reporting true.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using RM.Properties;
using System.Windows.Controls;

namespace RM
{
	/// <summary>
	/// Interaction logic for WindowAdministratorLogin.xaml
	/// </summary>
	public partial class WindowAdministratorLogin : Window
	{
		public WindowAdministratorLogin()
		{
			this.InitializeComponent();
		}
        private void Window_Closing(object sender, CancelEventArgs e)
        {
           
        }

        private void btnLoginClick(object sender, RoutedEventArgs e)
        {
            // Exact, case-sensitive string comparison against the saved setting.
            if (passPassword.Password == RM.Properties.Settings.Default.ServicePassword)
            {
                System.Diagnostics.Process.Start(TrackUserActivity.ExecutablePath, RM.Properties.Resources.procWindowAdministrator);
                DialogResult = false;
                this.Close();
            }
            else
            {
                BusinessLogic.MessageCommentOk("Пароли не совпадают. Повторите еще раз/Passwords do not match. Try again", "");
            }
           
        }
        
        private void tbBodyMouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            
        }
        
        private void ButtonCloseClick(object sender, RoutedEventArgs e)
        {
            // Contains is case-sensitive, so "fix" in lower case takes the plain close path.
            if(tbBody.Text.Contains("Fix")|| tbBody.Text.Contains("Исправление"))
            {
                RM.Properties.Settings.Default.Database = "Archive";
                RM.Properties.Settings.Default.Save();
                DialogResult = true;
                var newWindow = new WindowPatientList();
                newWindow.Show();
                this.Close();
                return;
            }
            DialogResult = false;
            this.Close();
        }

        private void DiagnosticTableView_OnGotFocus(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
