using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Holds the games of a training (its DataContext is the RM_Training): the hardware the training
    /// is for and the sequence the therapist works in.
    /// </summary>
    public class CtrlRMSequence : ContentControl
    {
        public Hardware Hardware { get; set; }

        public int SelectedSequence { get; set; }
    }
}
