/*
 * Lists the selected patient's notes as CtrlNotePatient rows and adds new ones typed by the
 * logged-in doctor. Every row enters the panel through AddNote, which subscribes to the row's
 * removal event and refreshes the count label. The removal handler undoes both and hides the label
 * when the list empties. New notes are stored in App.MyContext before their row appears.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using GalaSoft.MvvmLight.Command;


namespace RM
{
    public partial class CtrlNotes : UserControl
    {
        public CtrlNotes()
        {
            InitializeComponent();
        }

        private void btnAddNote_Click(object sender, RoutedEventArgs e)
        {
            // A note is only created when there is text, a doctor is logged in and the text box
            // reports no validation error; otherwise the click does nothing.
            if (!String.IsNullOrEmpty(txtNewNoteBody.Text) && App.LoggedDoctor != null && !Validation.GetHasError(txtNewNoteBody))
            {
                RM_NotePatient note = new RM_NotePatient();
                note.IdPatient = App.SelectedPatient.IdPatient;
                note.IdDoctor = App.LoggedDoctor.IdDoctor;
                note.Body = txtNewNoteBody.Text;
                note.DateStamp = DateTime.Now;
                App.MyContext.RM_NotesPatient.InsertOnSubmit(note);
                App.MyContext.SubmitChanges();
                // The row is added only after SubmitChanges returns, so an exception from the save
                // leaves no row for the note.
                AddNote(note);
                txtNewNoteBody.Text = "";
            }
        }

        // The patient's stored notes, one row each; no patient, no rows.
        internal void showData(RM_Patient patient)
        {
            stackPanelNotes.Children.Clear();
            lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Hidden;
            if (patient != null)
                foreach (RM_NotePatient note in App.MyContext.RM_NotesPatient.Where(n => n.IdPatient == patient.IdPatient))
                    AddNote(note);
        }

        private void AddNote(RM_NotePatient note)
        {
            CtrlNotePatient ctrlNotePatient = new CtrlNotePatient(note);
            ctrlNotePatient.EventNoteRemoved += new EventHandler(ctrlNotePatient_EventNoteRemoved);               
            stackPanelNotes.Children.Add(ctrlNotePatient);

            lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Visible;
            int noteCount = stackPanelNotes.Children.Count;
            // The count is the number of rows now in the panel, so adding a third row shows count:
            // 3.
            lblPatientsNotesInfo.Content = "Patients notes { count: " + noteCount.ToString() + " }";
        }

        void ctrlNotePatient_EventNoteRemoved(object sender, EventArgs e)
        {
            stackPanelNotes.Children.Remove((CtrlNotePatient)sender);
            int noteCount = stackPanelNotes.Children.Count;
            if (noteCount == 0)
            {
                lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                lblPatientsNotesInfo.Content = "Patients notes { count: " + noteCount.ToString() + " }";
            }
            
        }
    }
}
