/*
 * A WPF control that shows one patient's name as "Last, First" and their id, with a button that
 * raises EventPatientRemoved. The constructor only stores the patient, so LoadDetails must run to
 * fill the labels.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;

namespace RM {
    /// <summary>
    /// Interaction logic for CtrlPatient.xaml
    /// </summary>
    public partial class CtrlPatient : UserControl {

        public RM_Patient Patient { get; set; }
        /// <summary>
        /// The empty delegate means the event can be raised without a null check.
        /// </summary>
        public event EventHandler EventPatientRemoved = delegate { };

        #region Constructors

        public CtrlPatient(RM_Patient patient) {
            this.Patient = patient;
            this.InitializeComponent();
        }


        #endregion Constructors

        #region Methods


        public void LoadDetails() {
            this.mscuiNameLabel.Text = this.Patient.NameLast + ", " + this.Patient.NameFirst;
            this.tbId.Text = this.Patient.PatientId;
        }


        private void btnRemove_Click(object sender, RoutedEventArgs e) {
            this.EventPatientRemoved(this, EventArgs.Empty);
        }


        #endregion Methods
    }
}
