using System;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// What the patient page asks of the notes panel; the panel's own code and XAML come with the patients' notes.
    /// </summary>
    public partial class CtrlNotesPatient : UserControl
    {
        public event EventHandler EventPatientEditionMode;

        internal void showData(RM_Patient p)
        {
        }
    }
}
