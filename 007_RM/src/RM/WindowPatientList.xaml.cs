using System.Windows;

namespace RM
{
    /// <summary>
    /// The patients list in a window of its own, opened from the administrator login.
    /// </summary>
    public partial class WindowPatientList : Window
    {
        public WindowPatientList()
        {
            InitializeComponent();
            ctrlPatients.loadPatientCategories();
            ctrlPatients.reload();
        }
    }
}
