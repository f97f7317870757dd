using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RM;
using GarvoRioManager.Model;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlPasswordCreator.xaml
    /// </summary>
    public partial class CtrlPasswordCreator : UserControl
    {
       public CtrlPasswordCreator()
       {
          InitializeComponent();
       }

       public bool IsLoginEditable
       {
          get
          {
             return txtLogin.IsEnabled;
          }
          set
          {
             txtLogin.IsEnabled = value;
          }
       }

       RM_Doctor mGivenTherapist = null;

       /// <summary>
       /// Loads the present details of the given therapist.
       /// </summary>
       /// <param name="givenTherapist">Therapist to load from.</param>
       public void LoadDetails(RM_Doctor givenTherapist)
       {
          mGivenTherapist = givenTherapist;

          txtLogin.Text = mGivenTherapist.Username;
       }

       /// <summary>
       /// Resets password box background.
       /// </summary>
       private void ResetPasswordBoxes()
       {
          passPasswordConfirm.ClearValue(System.Windows.Controls.Control.BackgroundProperty);
          passPassword.ClearValue(System.Windows.Controls.Control.BackgroundProperty);
       }
  
       /// <summary>
       /// The create button has been clicked. Create the new login.
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void btnSave_Click(object sender, RoutedEventArgs e)
       {
          // The match check runs first, so mismatched passwords report the mismatch even when both
          // are short.
          if (passPasswordConfirm.Password != passPassword.Password)
          {
             ctrlBlocker.ShowMe("Passwords do not match. Please try again.", this);
             return;
          }

          // Both passwords are equal by this point, so checking the confirmation's length also
          // checks the new password. For example, "abcd" fails and "abcde" passes.
          if (passPasswordConfirm.Password.Length < 5)
          {
             ctrlBlocker.ShowMe("Password must be at least 5 characters long. Please try again.", this);
             return;
          }

          // The login is stored and marked provisioned only after both checks pass; a failed check
          // leaves the therapist unchanged.
          mGivenTherapist.Login = txtLogin.Text;
          mGivenTherapist.Password = passPasswordConfirm.Password;
          mGivenTherapist.Provisioned = true;
          mGivenTherapist.Key = ExecProperties.Client.Key;

          ExecProperties.RaiseExecCommand(this, new ExecArgs(ExecCommand.ExecContinue));
       }
    }
}
