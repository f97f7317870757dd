/*
 * A WPF control that shows one game note. The constructor builds the UI and records whether that
 * worked, and Load fills the title, body and footer only if it did.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarvoRio_Manager;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlReportNote.xaml
    /// </summary>
    public partial class CtrlReportNote : UserControl
    {
        /// <summary>
        /// Set only when InitializeComponent succeeds, so Load never touches controls that were not
        /// created.
        /// </summary>
        bool _IsInit = false;
        public CtrlReportNote()
        {
            try
            {
                InitializeComponent();
                _IsInit = true;
            }
            catch (Exception E)
            {
                _IsInit = false;
                ExceptionLogService.WriteLog(E.Message + (E.InnerException != null ? E.InnerException.ToString() : ""));
            }
        }
        public void Load(GarvoRio_Manager.RM_NoteGame note)
        {
            if (!_IsInit)
            {
                return;
            }
            // Clearing first keeps text from an earlier note off a reused control.
            txtNoteTitle.Text = "";
            txtTextBody.Text = "";
            tbFooter.Text = "";
            // Only the first title is shown; with no titles the box stays empty.
            if (note.NoteTitles.FirstOrDefault() != null)
            {
                txtNoteTitle.Text = note.NoteTitles.FirstOrDefault().Value;
            }
            foreach (var line in note.NoteBody)
            {
                // Each line gets CRLF appended, so the body ends with a trailing line break.
                txtTextBody.Text += line.Value + "\r\n";
            }
            // Day-month-year, then 24-hour time.
            tbFooter.Text = note.GameStartedAt.ToString("dd-MM-yyyy - HH:mm");
        }
    }
}
