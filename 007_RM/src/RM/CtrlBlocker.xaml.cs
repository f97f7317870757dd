using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlBlocker.xaml
    /// </summary>
    public partial class CtrlBlocker : UserControl
    {
        /// <summary>
        /// Has no data or code-behind logic; its content comes entirely from the XAML.
        /// </summary>
        public CtrlBlocker()
        {
            InitializeComponent();
        }
    }
}
