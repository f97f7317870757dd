using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using RM;

namespace RM
{
  public partial class CtrlNotesPatient : UserControl
  {
     public CtrlNotesPatient()
     {
        InitializeComponent();

        // No patient is set until Load is called, so adding a note before then throws on the null
        // field.
        mRM_Patient = null;
     }

     /// <summary>
     /// Populates the form with the notes of the given patient.
     /// </summary>
     /// <param name="patient">Patient whose notes to display.</param>
     public void Load(RM_Patient patient)
     {
        mRM_Patient = patient;
        stackPanelNotes.Children.Clear();
        foreach (RM_Note note in patient.ListNotes()) { AddNote(note); }
     }

     /// <summary>
     /// Shows the notes of the patient the host shows; with no patient, none.
     /// </summary>
     internal void showData(RM_Patient patient)
     {
        mRM_Patient = patient;
        stackPanelNotes.Children.Clear();
        if (patient != null) { Load(patient); }
     }

     // Raised when the therapist asks to edit the patient
     public event EventHandler EventPatientEditionMode;

     private void btnEditPatient_Click(object sender, RoutedEventArgs e)
     {
        if (EventPatientEditionMode != null) { EventPatientEditionMode(this, EventArgs.Empty); }
     }

     // Current patient
     private RM_Patient mRM_Patient;

     #region Add note

     private void btnAddNote_Click(object sender, RoutedEventArgs e)
     {
        // Blank or whitespace-only text adds nothing, but a note that is kept stores the untrimmed
        // text.
        if (this.txtNewNoteBody.Text.Trim().Length != 0)
        {
           RM_Note newNote = mRM_Patient.AddNote(this.txtNewNoteBody.Text);
           this.txtNewNoteBody.Text = "";

           AddNote(newNote);
        }
     }

     private void AddNote(RM_Note note)
     {
        CtrlNotesPatientList newList = new CtrlNotesPatientList();
        newList.LoadNote(note);
        // The closure captures this row's note, so deleting removes exactly the note the row was
        // built for.
        newList.DelNote += new EventHandler(delegate(object deltSender, EventArgs deltArgs) { DelNote(deltSender, note); });

        stackPanelNotes.Children.Add(newList);
     }

     private void DelNote(object sender, RM_Note note)
     {
        stackPanelNotes.Children.Remove((UserControl)sender);
        mRM_Patient.RemoveNote(note);
     }

     #endregion
  }
}
