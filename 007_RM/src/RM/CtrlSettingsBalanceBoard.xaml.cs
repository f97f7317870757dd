using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// The balance board's tilt thresholds and sensitivities, read and written by the settings window.
    /// </summary>
    public partial class CtrlSettingsBalanceBoard : UserControl
    {
        public CtrlSettingsBalanceBoard()
        {
            InitializeComponent();
        }
    }
}
