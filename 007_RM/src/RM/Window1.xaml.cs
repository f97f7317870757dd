using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// The pages of the main window, in the order of its tabs.
    /// </summary>
    public enum ManagerPage
    {
        ePatientsView,
        eTrainingsView,
        eGamesView,
        eStatisticsView,
        eReportsView,
        eTherapistsView
    }

    /// <summary>
    /// Buttons of a message shown by the main window.
    /// </summary>
    public enum PopupButtons
    {
        Ok,
        OkCancel,
        YesNo
    }

    /// <summary>
    /// The manager's main window: one tab a page, and the menu that opens the manager's windows.
    /// </summary>
    public partial class Window1 : Window
    {
        // The popup the window shows now, closed before another one opens.
        public Window activePopup;

        public Window1()
        {
            InitializeComponent();
        }

        public void goToPage(ManagerPage page)
        {
            tabPages.SelectedIndex = (int)page;
        }

        public MessageBoxResult ShowMessage(string text, string title, PopupButtons buttons)
        {
            MessageBoxButton button = buttons == PopupButtons.OkCancel ? MessageBoxButton.OKCancel
                : buttons == PopupButtons.YesNo ? MessageBoxButton.YesNo : MessageBoxButton.OK;
            return MessageBox.Show(this, text, title, button);
        }

        // Each page shows the patient selected on the patients page when it is opened.
        private void tabPages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source != tabPages)
                return;
            switch ((ManagerPage)tabPages.SelectedIndex)
            {
                case ManagerPage.ePatientsView:
                    ctrlPatients.loadPatientCategories();
                    ctrlPatients.reload(App.SelectedPatient == null ? -1 : App.SelectedPatient.IdPatient);
                    break;

                case ManagerPage.eTrainingsView:
                    break;

                case ManagerPage.eGamesView:
                    break;

                case ManagerPage.eStatisticsView:
                    break;

                case ManagerPage.eReportsView:
                    break;

                case ManagerPage.eTherapistsView:
                    GarvoRioManager.Model.RM_Doctor.ShowMessage = text => MessageBox.Show(this, text);
                    ExecProperties.EventExecCommand -= therapistPassword_ExecCommand;
                    ExecProperties.EventExecCommand += therapistPassword_ExecCommand;
                    ctrlTherapists.LoadTherapistsList();
                    break;
            }
        }

        // The patient chosen in the list is the one the pages show; with none, the patient shown stays.
        private void ctrlPatients_EventSelectedPatientChanged(object sender, System.EventArgs e)
        {
            CtrlPatient row = ctrlPatients.listBoxPatients.SelectedItem as CtrlPatient;
            App.SelectedPatient = row == null ? null : row.Patient;
            ctrlPatientDetails.showData(App.SelectedPatient);
            btnPatientPhoto.IsEnabled = App.SelectedPatient != null;
            if (App.SelectedPatient == null)
                patientInfo.Reset();
            else
                patientInfo.Load(App.SelectedPatient);
        }

        // The patient's data were saved on the details page: they are stored and the list shows them.
        private void ctrlPatientDetails_EventPatientChanged(object sender, System.EventArgs e)
        {
            App.SelectedPatient.Commit();
            ctrlPatients.reload(App.SelectedPatient.IdPatient);
        }

        private void btnPatientPhoto_Click(object sender, RoutedEventArgs e)
        {
            WindowFotolab fotolab = new WindowFotolab(App.SelectedPatient) { Owner = this };
            fotolab.Start();
            fotolab.ShowDialog();
            patientInfo.Load(App.SelectedPatient);
        }

        private void menuSettings_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuTherapistData_Click(object sender, RoutedEventArgs e)
        {
            var window = new WindowEditTherapistData { Owner = this };
            window.ctrlTherapistData.DataContext = Singleton<Settings>.Instance.User;
            window.ctrlTherapistData.chbProtectWithPassword.IsChecked = Singleton<Settings>.Instance.User.IsProtected;
            if (window.ShowDialog() == true)
                window.ctrlTherapistData.Commit();
        }

        private void menuHospitalData_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuAdministrator_Click(object sender, RoutedEventArgs e)
        {
            new WindowAdministratorLogin { Owner = this }.ShowDialog();
        }

        // The therapist selected on the therapists page
        private GarvoRioManager.Model.RM_Doctor therapistOnPage;

        // Shows the selected therapist's details, and the login to create or the password to change of a stored one.
        private void ctrlTherapists_EventTherapistSelectionChanged(object sender, System.EventArgs e)
        {
            therapistOnPage = ((GARMEREL.CtrlTherapist)((ListBoxItem)ctrlTherapists.lbTherapists.SelectedItem).Content).Therapist;
            ctrlTherapistDetails.LoadDetails(therapistOnPage);
            ctrlPasswordCreator.Visibility = therapistOnPage != null && !therapistOnPage.Provisioned ? Visibility.Visible : Visibility.Collapsed;
            ctrlPasswordChanger.Visibility = therapistOnPage != null && therapistOnPage.Provisioned ? Visibility.Visible : Visibility.Collapsed;
            if (therapistOnPage != null)
            {
                ctrlPasswordCreator.LoadDetails(therapistOnPage);
                ctrlPasswordChanger.LoadDetails(therapistOnPage);
            }
        }

        private void ctrlTherapistDetails_EventDataSaved(object sender, System.EventArgs e)
        {
            ctrlTherapists.LoadTherapistsList();
            ctrlTherapistDetails.LoadDetails(null);
        }

        // A login created or a password changed is stored; after a changed password the manager returns home.
        private void therapistPassword_ExecCommand(object sender, ExecArgs e)
        {
            if (!therapistOnPage.Commit())
                return;
            if (e.Command == ExecCommand.ExecReturnToHomeControl)
                goToPage(ManagerPage.ePatientsView);
            else
                ctrlTherapists_EventTherapistSelectionChanged(this, System.EventArgs.Empty);
        }
    }
}
