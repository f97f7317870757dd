using System;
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
            if (!String.IsNullOrEmpty(txtNewNoteBody.Text) && App.LoggedDoctor != null && !Validation.GetHasError(txtNewNoteBody))
            {
                RM_NotePatient note = new RM_NotePatient();
                note.IdPatient = App.SelectedPatient.IdPatient;
                note.IdDoctor = App.LoggedDoctor.IdDoctor;
                note.Body = txtNewNoteBody.Text;
                note.DateStamp = DateTime.Now;
                App.MyContext.RM_NotesPatient.InsertOnSubmit(note);
                App.MyContext.SubmitChanges();
                CtrlNotePatient ctrlNotePatient = new CtrlNotePatient(note);
                ctrlNotePatient.EventNoteRemoved += new EventHandler(ctrlNotePatient_EventNoteRemoved);               
                stackPanelNotes.Children.Add(ctrlNotePatient);

                lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Visible;
                int noteCount = stackPanelNotes.Children.Count;
                lblPatientsNotesInfo.Content = "Patients notes { count: " + noteCount.ToString() + " }";
                txtNewNoteBody.Text = "";
            }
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
