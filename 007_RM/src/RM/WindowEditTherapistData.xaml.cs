/*
 * A draggable dialog window for editing therapist data. On load it focuses the editing control,
 * dragging with the left button held moves it, and Save or Cancel close it by setting DialogResult
 * to true or false.
 */
namespace RM
{
    using RM.ViewModel;
    using System.Runtime.Remoting.Contexts;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    public partial class WindowEditTherapistData : Window
    {
        public WindowEditTherapistData()
        {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.ctrlTherapistData.Focus();
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // DragMove works only while the left button is down, hence the check.
                this.DragMove();
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, which then returns this
            // value; on a window opened with Show it throws.
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
