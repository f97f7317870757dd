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
                    break;
            }
        }

        // The patient chosen in the list is the one the pages show; with none (it was removed), the details are blocked.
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
        }

        private void menuHospitalData_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuAdministrator_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
