using System.Windows;

namespace RM
{
    /// <summary>
    /// The splash shown while the manager starts.
    /// </summary>
    public partial class WindowSplashGraphic : Window
    {
        public WindowSplashGraphic()
        {
            InitializeComponent();
        }
    }
}
