/*
 * Shows one patient note as a row bound to the note entity, with the author's avatar and a delete
 * button that appears only in edit mode. Edits to the note are saved through the shared
 * App.MyContext when the row unloads. Deleting saves the removal at once and then raises
 * EventNoteRemoved so the owning list can drop the row.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using GalaSoft.MvvmLight.Command;
 

namespace RM
{
    public partial class CtrlNotePatient : UserControl
    {
        private RM_NotePatient _note;
                public event EventHandler EventNoteRemoved;

        public CtrlNotePatient(RM_NotePatient note)
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(CtrlNotePatient_Loaded);
            this.Unloaded += new System.Windows.RoutedEventHandler(CtrlNotePatient_Unloaded);
            imgUserAvatar.Source = note.Doctor.AvatarImage;
            btnDelete.Visibility = System.Windows.Visibility.Hidden;
            _note = note;
            this.DataContext = note;
            chbEditMode.IsChecked = false;
        }

        private void CtrlNotePatient_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void CtrlNotePatient_Unloaded(object sender, RoutedEventArgs e)
        {
            // The save is skipped for an unchanged note, but when it runs, SubmitChanges stores
            // every pending change in the shared context, not just this note.
            if (_note.HasChanges)
            {
                App.MyContext.SubmitChanges();
            }
        }

        // In edit mode the row offers its delete button.
        private void chbEditMode_Click(object sender, RoutedEventArgs e)
        {
            btnDelete.Visibility = chbEditMode.IsChecked == true ? Visibility.Visible : Visibility.Hidden;
        }

        private void btnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            App.MyContext.RM_NotesPatient.DeleteOnSubmit(_note);
            App.MyContext.SubmitChanges();
            if (this.EventNoteRemoved != null)
            {
                this.EventNoteRemoved(this, new EventArgs());
            }
        }
    }
}
