/*
 * Shows one patient's details and notes through three child controls, and offers buttons that open
 * the statistics or trainings views, export to Excel, and export or import the patient. A caller
 * passes a patient, or null, to showData, which fills every child control and shows or hides the
 * blocker. The action buttons work on App.SelectedPatient, not on the patient given to showData.
 * When the notes control asks for edit mode, the edition tab is selected.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using SM = System.Windows.Media;
using Microsoft.Win32;

namespace RM
{
    public partial class CtrlPatientDetails : UserControl
    {
        public event EventHandler EventPatientChanged, EventShortcutRequest;
        public CtrlPatientDetails()
        {
            InitializeComponent();
            // The notes control raises this event when editing is requested, so the control can
            // switch to the edition tab.
            ctrlNotesPatient.EventPatientEditionMode += new EventHandler(eventPatientViewMode);
        }

        private void eventPatientViewMode(object sender, EventArgs e)
        {
            tabItemEdition.IsSelected = true;
        }

        internal void showData(RM_Patient p)
        {
            ctrlPatientData.showData(p);
            ctrlNotesPatient.showData(p);
            ctrlNotes.showData(p);
            if (p != null)
            {
                // Once a patient is shown, the blocker stays collapsed and the buttons stay
                // enabled; a later null patient, one removed, brings the blocker back over them.
                blocker.Visibility = Visibility.Collapsed;
                btnViewTrainings.IsEnabled = btnViewStatistics.IsEnabled = btnExportToExcel.IsEnabled = btnExport.IsEnabled = btnImport.IsEnabled = true;
                // The label text is only set when a patient is present, so a null patient leaves
                // the previous name under the blocker.
                tbInfo.Text = "Ejercicios realizados para " + p.Name;
            }
            else blocker.Visibility = Visibility.Visible;
        }

        private void Statistics_Click(object sender, RoutedEventArgs e)
        {
            App app = (App)Application.Current;
            // The layout switches to the manager before navigating; the trainings button navigates
            // without changing the layout.
            app.changeLayoutToManager();
            app.manager.goToPage(ManagerPage.eStatisticsView);
        }

        private void Trainings_Click(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).manager.goToPage(ManagerPage.eTrainingsView);
        }

        private void ExportToExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { FileName = App.SelectedPatient.Name, DefaultExt = ".xls", Filter = "Excel (tab-separated)|*.xls" };
            // ShowDialog returns a nullable bool, so a cancel or a null result writes no file.
            if (dialog.ShowDialog() == true)
                App.SelectedPatient.ExportToExcel(dialog.FileName);
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            App.SelectedPatient.Export();
        }

        // The exported patient is taken into the selected one, which the list then shows as stored.
        private void Import_Click(object sender, RoutedEventArgs e)
        {
            App.SelectedPatient.Import();
            ((App)Application.Current).manager.ctrlPatients.reload(App.SelectedPatient.IdPatient);
        }

        private void OnPatientChanged(object sender, System.EventArgs e)
        {
            // With no subscribers, nothing is raised; subscribers get this control as sender and
            // empty arguments.
            if (EventPatientChanged != null)
                EventPatientChanged(this, new System.EventArgs());
        }

    }
}
