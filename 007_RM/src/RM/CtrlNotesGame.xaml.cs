/*
 * Shows the notes attached to a game and lets the logged-in doctor add one for the selected
 * effective level. Load keeps the game and finds every effective-level link whose first game note
 * belongs to it. It then adds a CtrlNoteGame row for each note of each link. Adding a note reuses
 * the game's stored note record or creates one, then inserts a new link to
 * App.SelectedEffectiveLevel. For this reason Load must have set the game before the add button is
 * used.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;

namespace RM
{
    public partial class CtrlNotesGame : UserControl
    {
        private RM_Game game;

        public CtrlNotesGame()
        {
            InitializeComponent();
            txtNewNoteBody.Text = "";

        }

        public void Load(RM_Game game)
        {
            this.game = game;
            lblPatientsNotesInfo.Content = "-";
            lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Hidden;

            lblNewNoteInfo.Content = "-";
            // The whole link table is read into memory before filtering, and a null game matches
            // nothing, which leaves the list empty.
            List<RM_NoteGameEffectiveLevel> notes = App.MyContext.RM_NotesGameEffectiveLevel.ToList().Where(nge => game != null && nge.RM_NoteGame[0].IdGame == game.IdGame).ToList();
            int notesCount = notes.Count();
            lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Visible;
            lblPatientsNotesInfo.Content = "Game notes: it is written in "+notesCount.ToString()+" notes for seleced account";
            stackPanelNotes.Children.Clear();
            // Reversing lists the links in the opposite order to the one in which the table
            // returned them.
            notes.Reverse();
            foreach (RM_NoteGameEffectiveLevel noteGEL in notes)
            {
                foreach (RM_NoteGame noteGame in noteGEL.RM_NoteGame){

                    CtrlNoteGame ctrlNoteGame = new CtrlNoteGame(noteGame, noteGEL);
                    ctrlNoteGame.EventNoteRemoved += new EventHandler(ctrlNotePatient_EventNoteRemoved);
                    stackPanelNotes.Children.Add(ctrlNoteGame);
                }
            }
            
        }

        // Draws the therapist's eye to the notes: the new note's text box takes the focus.
        public void EyeCatching()
        {
            txtNewNoteBody.Focus();
        }

        private void btnAddNote_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtNewNoteBody.Text) &&
                App.LoggedDoctor != null && App.LoggedDoctor.IdDoctor != -1)
            {                
                RM_NoteGame noteGame = new RM_NoteGame();
                // The game's first stored note is reused and its text, doctor and time are
                // overwritten. A new record is inserted only when the game had none.
                var tmplist = App.MyContext.RM_NotesGame.Where(nn => nn.IdGame == game.IdGame);
                if (tmplist.Count() > 0)
                {
                    noteGame = tmplist.First();
                }

                noteGame.IdDoctor = App.LoggedDoctor.IdDoctor; //grouped by Doctor - the last doctor with comment holds
                noteGame.IdGame = game.IdGame;
                noteGame.Body = txtNewNoteBody.Text;
                noteGame.DateStamp = DateTime.Now;
                if (tmplist.Count() == 0)
                {
                    App.MyContext.RM_NotesGame.InsertOnSubmit(noteGame);
                }
                // A new note gets its Id when it is stored, and the level links to that Id.
                App.MyContext.SubmitChanges();

                RM_NoteGameEffectiveLevel noteGEL = new RM_NoteGameEffectiveLevel();
                noteGEL.IdNoteGame = noteGame.Id;
                noteGEL.IdEffectiveLevel = App.SelectedEffectiveLevel.Id;

                noteGEL.IdDoctor = App.LoggedDoctor.IdDoctor;
                if (txtNewNoteBody.Text != "")
                {
                    App.MyContext.RM_NotesGameEffectiveLevel.InsertOnSubmit(noteGEL);
                }
                // The second save stores the link, tying this text to the selected effective level
                // and doctor.
                App.MyContext.SubmitChanges();

                lblPatientsNotesInfo.Visibility = System.Windows.Visibility.Visible;
                // The new row is appended at the end of the panel, while Load lists stored links
                // in reversed order.
                CtrlNoteGame ctrlNoteGame = new CtrlNoteGame(noteGame, noteGEL);            
                ctrlNoteGame.EventNoteRemoved += new EventHandler(ctrlNotePatient_EventNoteRemoved);
                stackPanelNotes.Children.Add(ctrlNoteGame);
                txtNewNoteBody.Text = "";
                
            }
        }

        void ctrlNotePatient_EventNoteRemoved(object sender, EventArgs e)
        {
            stackPanelNotes.Children.Remove((CtrlNoteGame)sender);
        }
    }
}
