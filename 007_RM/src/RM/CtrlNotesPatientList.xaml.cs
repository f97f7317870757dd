using System;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// One note in the patient's notes: its text and date, and a button that deletes it.
    /// </summary>
    public partial class CtrlNotesPatientList : UserControl
    {
        public event EventHandler DelNote;

        public CtrlNotesPatientList()
        {
            InitializeComponent();
        }

        public void LoadNote(RM_Note note)
        {
            DataContext = note;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (DelNote != null)
            {
                DelNote(this, EventArgs.Empty);
            }
        }
    }
}
