/*
 * Window that only initializes its XAML; its test button handler does nothing.
 */
using System.Windows;

namespace RM
{
    /// <summary>
    /// Interaction logic for WindowAux.xaml
    /// </summary>
    public partial class WindowAux : Window
    {
        public WindowAux()
        {
            InitializeComponent();
        }

        private void OnTestClick(object sender, RoutedEventArgs e)
        {
         
            
        }



    }
}
