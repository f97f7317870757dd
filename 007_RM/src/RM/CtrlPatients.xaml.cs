/*
 * Lists the stored patients that match the search text and the chosen category, and handles
 * adding, selecting and removing them. Every change to the search text or category calls reload,
 * which builds a new CtrlPatient row for each patient and subscribes to that row's remove event.
 * Adding a patient uses the search text as the new patient's name, rebuilds the list with that
 * patient selected, and raises EventPatientAdded. The host learns about selection changes only
 * through EventSelectedPatientChanged, which carries no arguments. loadPatientCategories fills the
 * category box that reload reads.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using SM = System.Windows.Media;
using System.Windows.Input;

namespace RM
{
    public partial class CtrlPatients : UserControl
    {
        public event EventHandler EventSelectedPatientChanged, EventPatientAdded;

        public CtrlPatients()
        {
            InitializeComponent();
        }

        internal void loadPatientCategories()
        {
            // Clearing the box can raise SelectionChanged with no selected item, which the handler
            // ignores.
            cmbPatientCategories.Items.Clear();

            for (int i = 0; i < UserState.listPatientCategories.Count; i++)
            {
                cmbPatientCategories.Items.Add(UserState.listPatientCategories[i]);
                // The first pass selects the first category, which raises SelectionChanged and
                // reloads the list unless that item is Undefined; later passes leave the index
                // unchanged.
                cmbPatientCategories.SelectedIndex = 0;
            }

            // With exactly one category there is nothing to choose, so the box is locked. With
            // none, the box is left empty and enabled.
            if (UserState.listPatientCategories.Count == 1)
                cmbPatientCategories.IsEnabled = false;
        }
        private void btnAddPatient_Click(object sender, RoutedEventArgs e)
        {
            AddNewPatient();
        }
        private void checkPatientEnter_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds a patient only when search text is present.
            if (e.Key == Key.Enter)
            {
                if (!String.IsNullOrEmpty(txtPatientSearcher.Text))
                {
                    AddNewPatient();
                }
            }
        }

        private void Search_Clear(object sender, RoutedEventArgs e)
        {
            // Clearing the text raises TextChanged, which reloads the whole list for the category.
            txtPatientSearcher.Text = "";
        }


        public void AddNewPatient()
        {
            if (!String.IsNullOrEmpty(txtPatientSearcher.Text))
            {
                RM_Patient p = MngrFacade.CreateNewPatient(txtPatientSearcher.Text);
                // Rebuilding with the new id selects the new row if it is listed, which also
                // raises EventSelectedPatientChanged.
                reload(p.IdPatient);
                if (EventPatientAdded != null)
                    EventPatientAdded(this, null);
                ((UIElement)this.Parent).Focus();

            }
        }
        private void cmbPatientCategories_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection or the Undefined category skips the reload, so the list keeps its
            // current rows.
            if (cmbPatientCategories.SelectedItem != null && !PatientCategory.Undefined.Equals(cmbPatientCategories.SelectedItem))
            {
                reload();
            }
        }

        private void listBoxPatients_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CtrlPatient listCtrlPatient = listBoxPatients.SelectedItem as CtrlPatient;

            // A cleared selection, such as during reload, raises no event; setting a row in reload
            // does raise one.
            if (listCtrlPatient != null)
            {

                if (EventSelectedPatientChanged != null)
                    EventSelectedPatientChanged(this, null);
            }

        }

        /// <summary>
        /// Lists the stored patients that match the search text and the chosen category, and selects
        /// the one of that id.
        /// </summary>
        internal void reload(int idPatient = -1)
        {
            CtrlCategory category = cmbPatientCategories.SelectedItem as CtrlCategory;
            listBoxPatients.Items.Clear();
            // A selected item that is not a CtrlCategory passes a null category to GetPatients.
            foreach (RM_Patient patient in MngrFacade.GetPatients(txtPatientSearcher.Text, category == null ? null : category.PatientCategory))
            {
                CtrlPatient row = new CtrlPatient(patient);
                row.LoadDetails();
                row.EventPatientRemoved += patientRemoved;
                listBoxPatients.Items.Add(row);
                // The default of -1 leaves nothing selected unless a patient's id is -1.
                if (patient.IdPatient == idPatient)
                    listBoxPatients.SelectedItem = row;
            }
        }

        private void txtPatientSearcher_TextChanged(object sender, TextChangedEventArgs e)
        {
            reload();
        }

        // The row's remove button: asks, then removes the patient and tells the host that the selection changed.
        private void patientRemoved(object sender, EventArgs e)
        {
            RM_Patient patient = ((CtrlPatient)sender).Patient;
            if (((App)Application.Current).manager.ShowMessage("Remove the patient " + patient.Name + " and all the patient's data?", "Remove patient", PopupButtons.YesNo) != MessageBoxResult.Yes)
                return;
            // The selection is read before removing and rebuilding, so the same patient can be
            // selected again by id; with nothing selected, -1 is passed.
            CtrlPatient selected = listBoxPatients.SelectedItem as CtrlPatient;
            patient.Remove();
            reload(selected == null ? -1 : selected.Patient.IdPatient);
            // This is raised even when the rebuild leaves no row selected, so the host can refresh
            // its details.
            if (EventSelectedPatientChanged != null)
                EventSelectedPatientChanged(this, null);
        }

        #region Add patient
        private void btnAddPatientAlternative_Click(object sender, RoutedEventArgs e)
        {
            AddNewPatient();
        }

        #endregion
    }
}
