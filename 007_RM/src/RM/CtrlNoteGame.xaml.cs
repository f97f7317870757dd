using System;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// One game note in the game's notes: its text and date, and a button that removes it from the
    /// level it was written at.
    /// </summary>
    public partial class CtrlNoteGame : UserControl
    {
        private RM_NoteGameEffectiveLevel noteGEL;
        public event EventHandler EventNoteRemoved;

        public CtrlNoteGame(RM_NoteGame note, RM_NoteGameEffectiveLevel noteGEL)
        {
            InitializeComponent();
            this.noteGEL = noteGEL;
            DataContext = note;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            App.MyContext.RM_NotesGameEffectiveLevel.DeleteOnSubmit(noteGEL);
            App.MyContext.SubmitChanges();
            if (EventNoteRemoved != null)
            {
                EventNoteRemoved(this, EventArgs.Empty);
            }
        }
    }
}
