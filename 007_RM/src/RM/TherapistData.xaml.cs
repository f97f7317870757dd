/*
 * Validates and stores the current therapist's password settings, then saves the therapist record
 * and the settings. Commit takes one of two paths: one verifies the old password and sets a new
 * one, the other sets or clears protection from the checkbox. Each stored password is prefixed
 * with the second character of tabCtrlPasswordMode.Name, and both OnLoaded and Commit reassign
 * that name from chbProtectWithPassword. Commit returns false after showing a message on any
 * validation or save failure; otherwise it returns true.
 */
namespace RM
{
    using System;
    using System.Windows.Controls;
    using System.Windows;
    using System.Linq;

    /// <summary>
    /// User Control "TherapistData".
    /// </summary>
    public partial class TherapistData
    {
        /// <summary>
        /// Initializes a new instance of the TherapistData class.
        /// </summary>
        public TherapistData()
        {
            this.InitializeComponent();
            // Mode and focus setup wait until Loaded, since Focus generally has no effect before
            // an element is loaded.
            Loaded += OnLoaded;
        }

        /// <summary>
        /// Checks and insert data.
        /// </summary>
        /// <returns>Returns a value indicating if commit finish success.</returns>
        public Boolean Commit()
        {
            // IsChecked is a nullable bool, so an indeterminate checkbox counts as unchecked here.
            if (this.chbChangePassword.IsChecked == true)
            {
                // Name is not reassigned before this read, so the prefix comes from the mode set
                // at load or by the last Commit. The old password must match the stored value
                // including that prefix.
                var oldPass = string.Concat(this.tabCtrlPasswordMode.Name[1], this.passBoxPasswordOld.Password);
                if (oldPass != Singleton<Settings>.Instance.User.Pass)
                {
                    this.passBoxPasswordOld.Focus();
                    new NhsCui.Toolkit.Window.Message(
                        NhsCui.Toolkit.Window.MessageType.Exclamation,
                        GlobalizationInterface.Messages.ExceptionPasswordWrong_1,
                        GlobalizationInterface.Messages.ExceptionPasswordWrong_2).ShowDialog();
                    return false;
                }

                // A new password needs at least 5 characters, so 4 characters is rejected. The
                // length is checked before the confirmation match.
                if (this.passBoxPasswordNew.Password.Length < 5)
                {
                    this.passBoxPasswordNew.Focus();
                    new NhsCui.Toolkit.Window.Message(
                        NhsCui.Toolkit.Window.MessageType.Exclamation,
                        GlobalizationInterface.Messages.MessagePasswordMustHave,
                        GlobalizationInterface.Messages.MinimunNumberOfCaracters).ShowDialog();
                    return false;
                }
                else if (this.passBoxPasswordNew.Password != this.passBoxPasswordNewConf.Password)
                {
                    this.passBoxPasswordNewConf.Focus();
                    new NhsCui.Toolkit.Window.Message(
                        NhsCui.Toolkit.Window.MessageType.Exclamation,
                        GlobalizationInterface.Messages.PasswordConfirmationWrong_1,
                        GlobalizationInterface.Messages.PasswordConfirmationWrong_2).ShowDialog();
                    return false;
                }
                else
                {
                    // The stored password is replaced before the mode name is refreshed, so it
                    // carries the prefix from the previous mode.
                    Singleton<Settings>.Instance.User.Pass = string.Concat(this.tabCtrlPasswordMode.Name[1], this.passBoxPasswordNew.Password);
                    this.passBoxPasswordOld.Password = string.Empty;
                    this.passBoxPasswordNew.Password = string.Empty;
                    this.passBoxPasswordNewConf.Password = string.Empty;
                    this.chbChangePassword.IsChecked = false;
             	    this.tabCtrlPasswordMode.Name = chbProtectWithPassword.IsChecked == false ? "ModeNormal" : "ModePassword";
                }
            }
            else
            {
				// Here the name is updated from the checkbox first, so the prefix read below
				// reflects the current choice. A null IsChecked selects "ModePassword".
				this.tabCtrlPasswordMode.Name = chbProtectWithPassword.IsChecked == false ? "ModeNormal" : "ModePassword";
                    
                if (this.tabCtrlPasswordMode.Name == "ModePassword")
                {
                    if (this.passBoxPassword.Password.Length < 5)
                    {
                        this.passBoxPassword.Focus();
                        new NhsCui.Toolkit.Window.Message(
                            NhsCui.Toolkit.Window.MessageType.Exclamation,
                            GlobalizationInterface.Messages.MessagePasswordMustHave,
                            GlobalizationInterface.Messages.MinimunNumberOfCaracters).ShowDialog();
                        return false;
                    }
                    else if (this.passBoxPassword.Password != this.passBoxConfirmation.Password)
                    {
                        this.passBoxConfirmation.Focus();
                        new NhsCui.Toolkit.Window.Message(
                            NhsCui.Toolkit.Window.MessageType.Exclamation,
                            GlobalizationInterface.Messages.PasswordConfirmationWrong_1,
                            GlobalizationInterface.Messages.PasswordConfirmationWrong_2).ShowDialog();
                        return false;
                    }
                    else
                    {
                        // Both fields are cleared only on success. On failure they keep their text
                        // for correction.
                        Singleton<Settings>.Instance.User.Pass = string.Concat(this.tabCtrlPasswordMode.Name[1], this.passBoxPassword.Password);
                        this.passBoxPassword.Password = string.Empty;
                        this.passBoxConfirmation.Password = string.Empty;
                    	this.tabCtrlPasswordMode.Name = chbProtectWithPassword.IsChecked == false ? "ModeNormal" : "ModePassword";
                    }
                }
                else
                {
                    // Without protection, the stored password is only the one-character prefix,
                    // with no user text.
                    Singleton<Settings>.Instance.User.Pass = string.Concat(this.tabCtrlPasswordMode.Name[1]);
                }
            }

            // If no therapist matches the user id, nothing is saved to the database or settings,
            // yet the method still returns true with the in-memory password already changed.
            var therapist =
                ShDataMapping.TherapistsById.FirstOrDefault(
                    therapistAux => therapistAux.IdTherapist == Singleton<Settings>.Instance.User.Id);
            if (therapist != null)
            {
                try
                {
                    // The connection must be assigned before InsertOrUpdate uses the record.
                    therapist.Connection = NHSClient.Connection;

                    therapist.PasswordProtected = Singleton<Settings>.Instance.User.IsProtected;

                    therapist.InsertOrUpdate();

                    // Settings are committed only after the database write succeeds. If
                    // InsertOrUpdate throws, this is skipped.
                    Singleton<Settings>.Instance.Commit();
                }
                catch (NHSClient.Exceptions.CommonException exception)
                {
                    // Both catch blocks show the same popup and return false. The more specific
                    // CommonException has to be listed before the general one.
                    new PopGlobalMessOk(exception).Show();
                    return false;
                }
                catch (Exception exception)
                {
                    new PopGlobalMessOk(exception).Show();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the initial focus when the control is loaded.
        /// </summary>
        /// <param name="sender">Such that of object.</param>
        /// <param name="args">Such that of routed event args.</param>
        void OnLoaded(object sender, RoutedEventArgs args)
        {
            // The mode's name gives the prefix the stored password was written with.
            this.tabCtrlPasswordMode.Name = chbProtectWithPassword.IsChecked == false ? "ModeNormal" : "ModePassword";
            // Focus goes to the protection password first, then to the old password in change
            // mode, and otherwise to the first-name box.
            if (this.chbProtectWithPassword.IsChecked == true)
            {
                this.passBoxPassword.Focus();
            }
            else if (this.chbChangePassword.IsChecked == true)
            {
                this.passBoxPasswordOld.Focus();
            }
            else
            {
                this.txtNameFirst.Focus();
            }
        }
    }
}
