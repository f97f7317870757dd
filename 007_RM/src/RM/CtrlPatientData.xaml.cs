/*
 * Provides an edit form for one patient. The constructor builds one checkbox per entry of
 * RM_Patient.DataCategories. Load copies the patient's fields into the controls, and btnSave_Click
 * writes them back into that same object before raising EventPatientSaved. Load, or showData with
 * a non-null patient, must run before saving, because saving writes into the stored patient. Both
 * loops rely on checkbox i in spCategories being category i.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Printing;

namespace RM {
    public partial class CtrlPatientData : UserControl {
        private RM_Patient Patient = null;
        public event EventHandler EventPatientSaved = delegate { };


        public CtrlPatientData() {
            this.InitializeComponent();
            // Clearing first drops any children declared in XAML, so the child index lines up with
            // the DataCategories index.
            this.spCategories.Children.Clear();
            foreach (var category in RM_Patient.DataCategories) {
                var cb = new CheckBox();
                cb.Content = category;
                cb.Margin = new Thickness(10);
                this.spCategories.Children.Add(cb);
            }
        }


        public void Load(RM_Patient patient) {
            this.Patient = patient;

            this.txtNameFirst.Text = patient.NameFirst;
            this.txtNameLast.Text = patient.NameLast;
            this.txtPatientId.Text = patient.PatientId;
            this.txtAddress.Text = patient.Address;
            this.txtCity.Text = patient.City;
            this.txtZip.Text = patient.Zip;
            this.txtPhoneHome.Text = patient.PhoneHome;
            this.txtPhoneWork.Text = patient.PhoneWork;
            this.txtPhoneMobile.Text = patient.PhoneMobile;
            this.txtEmail.Text = patient.Email;
            // Index 0 means Male, and any other Sex value selects index 1.
            this.cmbSex.SelectedIndex = patient.Sex == EnumSex.Male ? 0 : 1;
            var pickerBirth = this.calPatientBirth;
            pickerBirth.SetDate(patient.Birthdate);
            for (int i = 0; i < RM_Patient.DataCategories.Count; i++ ) {
                var cb = this.spCategories.Children[i] as CheckBox;
                cb.IsChecked = patient.ContainsCategory(cb.Content as string);
            }
            this.txtDiagnosis.Text = patient.Diagnosis;
        } // end of method


        /// <summary>Shows the patient; with no patient the data shown stays.</summary>
        internal void showData(RM_Patient patient) {
            if (patient != null)
                this.Load(patient);
        }


        private void btnSave_Click(object sender, RoutedEventArgs e) {
            // Fields are written into the loaded instance itself, so anyone holding that patient
            // sees the edits.
            var p = this.Patient;
            p.NameFirst = this.txtNameFirst.Text;
            p.NameLast = this.txtNameLast.Text;
            p.PatientId = this.txtPatientId.Text;
            p.Address = this.txtAddress.Text;
            p.City = this.txtCity.Text;
            p.Zip = this.txtZip.Text;
            p.PhoneHome = this.txtPhoneHome.Text;
            p.PhoneWork = this.txtPhoneWork.Text;
            p.PhoneMobile = this.txtPhoneMobile.Text;
            p.Email = this.txtEmail.Text;
            p.Sex = this.cmbSex.SelectedIndex == 0 ? EnumSex.Male : EnumSex.Female;
            var pickerBirth = this.calPatientBirth;
            // Value throws InvalidOperationException when the picker has no selected date.
            p.Birthdate = pickerBirth.SelectedDate.Value;
            for (int i = 0; i < RM_Patient.DataCategories.Count; i++) { 
                var cb = this.spCategories.Children[i] as CheckBox;
                // IsChecked is a bool?, so an indeterminate (null) box counts as unchecked here.
                if (cb.IsChecked == true) {
                    // The check before Add keeps each category in Categories at most once.
                    if (!p.ContainsCategory(cb.Content as string))
                        p.Categories.Add(cb.Content as string);
                }
                else {
                    if (p.ContainsCategory(cb.Content as string))
                        p.Categories.Remove(cb.Content as string);
                }
            }
            p.Diagnosis = this.txtDiagnosis.Text;
            
            // This is raised only after every field has been written, so handlers see the complete
            // saved state.
            this.EventPatientSaved(this, EventArgs.Empty);
        } // end of method
    }
}
