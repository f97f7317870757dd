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

        // Shows the message over the owner until it is clicked.
        public void ShowMe(string message, UIElement owner)
        {
            this.label.Content = message;
            this.Visibility = Visibility.Visible;
        }

        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;
        }
    }
}
