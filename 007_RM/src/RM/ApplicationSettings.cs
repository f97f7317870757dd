using System.Windows;
using System.Windows.Input;

namespace RM
{
    /// <summary>What the manager does for every parameter editor.</summary>
    public class ApplicationSettings
    {
        public static readonly ApplicationSettings Instance = new ApplicationSettings();

        /// <summary>A click into an editor closes the popup the main window shows.</summary>
        public void PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Window1 window = Application.Current.MainWindow as Window1;
            if (window != null && window.activePopup != null)
                window.activePopup.Close();
        }
    }
}
