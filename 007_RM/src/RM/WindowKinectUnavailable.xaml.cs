/*
 * Runs a window with buttons to open a store page, search again or switch to webcam mode. Escape
 * and the last two buttons only close it. Window_Closing clears Main.WindowKinectUnavailable and
 * brings the application's main window forward, unless bCloseSilently is set.
 */
namespace RM
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Input;

    public partial class WindowKinectUnavailable : Window
    {
        private bool bCloseSilently;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WindowKinectUnavailable()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape closes the same way as the buttons, so Window_Closing runs its cleanup.
                Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBuyKinectNow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failure to start the browser is swallowed, so the click can't end the
                // application.
                Process.Start(new ProcessStartInfo("http://www.shop-site.example/store/"));
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSearchKinectAgain_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A silent close skips both clearing the static reference and activating the main
            // window.
            if (bCloseSilently)
            {
                return;
            }
            // Clearing the static reference lets Main see that this window is gone.
            Main.WindowKinectUnavailable = null;
            try
            {
                // Activation errors are swallowed so closing the window never throws.
                if (Application.Current.MainWindow != null)
                {
                    Application.Current.MainWindow.Activate();
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRunInWebcamMode_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
