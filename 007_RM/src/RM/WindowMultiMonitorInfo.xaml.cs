/*
 * Defines a window whose Loaded handler is empty. PreviewKeyDown catches F4 before child controls
 * see it and minimizes the window.
 */
using System.Windows;
using System.Windows.Input;
using ELVANIX;

namespace RM
{
	public partial class WindowMultiMonitorInfo: Window
	{
		public WindowMultiMonitorInfo()
		{
			this.InitializeComponent();
			Loaded += new RoutedEventHandler(OnWindowLoaded);
            PreviewKeyDown += new KeyEventHandler(OnKeyDown);
		}
		
		private void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
		}

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4)
                WindowState = System.Windows.WindowState.Minimized;
        }
	}
}
