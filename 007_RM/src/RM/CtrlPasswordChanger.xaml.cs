using System.Windows;
using System.Windows.Controls;
using System.Printing;
using System.Linq;
using RM;
using GarvoRioManager.Model;

namespace RM
{
  /// <summary>
  /// Interaction logic for CtrlPasswordChanger.xaml
  /// </summary>
  public partial class CtrlPasswordChanger : UserControl
  {
     public CtrlPasswordChanger()
     {
        InitializeComponent();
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
     /// The save button has been clicked. Change the password.
     /// </summary>
     /// <param name="sender"></param>
     /// <param name="e"></param>
     private void btnSave_Click(object sender, RoutedEventArgs e)
     {
        // The old password is checked against the stored one, and the new one needs only to match
        // its confirmation. On a mismatch nothing happens and no message is shown.
        if (mGivenTherapist.CheckPassword(passOldPassword.Password) && passNewPassword.Password == passNewConfirm.Password)
        {
           mGivenTherapist.Password = passNewPassword.Password;
           // Navigation away happens only after the new password is stored.
           ExecProperties.RaiseExecCommand(this, new ExecArgs(ExecCommand.ExecReturnToHomeControl));
        }
     }

  }
}
