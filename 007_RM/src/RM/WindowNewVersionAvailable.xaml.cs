using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RM
{
    /// <summary>
    ///     Interaction logic for WindowNewVersionAvailable.xaml
    /// </summary>
    public partial class WindowNewVersionAvailable
    {
        /// <summary>
        /// Copied from MyDownloadUrl when the window loads; the upgrade button uses this copy.
        /// </summary>
        private string _downloadUrl;

        /// <summary>
        /// Applied to the Run program button, not to a cancel button, and only when the window
        /// loads.
        /// </summary>
        public Visibility MyBtnCancelVisibility { get; set; }
        /// <summary>
        /// Only enables or disables the check box; its checked state is never read here.
        /// </summary>
        public bool MyDontShowAgainEnabled { get; set; }

        /// <summary>
        /// Gets or sets the title of the message box.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string MyTopic { get; set; }

        /// <summary>
        /// Gets or sets the body of the message box.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        public string MyBody { get; set; }
        public string MyDownloadUrl { get; set; }



        /// <summary>
        /// Dragging is attached through MouseDown, because the window has no title bar.
        /// </summary>
        public WindowNewVersionAvailable()
        {
            InitializeComponent();
            MouseDown += WindowMouseDown;
        }

        /// <summary>
        /// Drags the window while the left mouse button is pressed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        private void WindowMouseDown(object sender, MouseEventArgs e)
        {
            if ( e.LeftButton == MouseButtonState.Pressed )
                DragMove();
        }

        /// <summary>
        /// BTNs the upgrade now_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void bTNUpgradeNow_Click(object sender, RoutedEventArgs e)
        {
            // OK opens the download address and ends the whole process; Cancel leaves this window
            // open.
            MessageBoxResult result = MessageBox.Show("You must close GarvoRio now to download and run file setup.", "Running Setup Requier", MessageBoxButton.OKCancel, MessageBoxImage.Information);
            if (result == MessageBoxResult.OK)
            {
                // Process.Start hands the address to the shell, so an http address opens in the
                // default browser. It throws if the address is null, so MyDownloadUrl must be set
                // before the window loads.
                System.Diagnostics.Process.Start(_downloadUrl);
                // Environment.Exit ends the process at once, with no WPF shutdown and no Closing
                // events.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Closes the window.
        /// </summary>
        private void CloseMyself()
        {
            Close();
        }

        /// <summary>
        /// Handles the Loaded event of the Window1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void Window1_Loaded(object sender, RoutedEventArgs e)
        {
            Opacity = 1;
            // Values set after loading are not picked up.
            _downloadUrl = MyDownloadUrl;
            btnRunProgram.Visibility = MyBtnCancelVisibility;
            chbDontShowAgain.IsEnabled = MyDontShowAgainEnabled;
        }

        private void BTNDownload_Click(object sender, RoutedEventArgs e)
        {
            Process.Start ( "http://download.example/SetupGarvoRioManager.msi" );
        }

        /// <summary>
        /// Handles the Click event of the BtnRunProgram control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void BtnRunProgram_Click(object sender, RoutedEventArgs e)
        {
            // Closing the window lets the program carry on running the version it has.
            CloseMyself();
        }

        /// <summary>
        /// BTNs the cancel_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void bTNCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseMyself();
        }

        /// <summary>
        /// Handles the Click event of the BtnRunProgram control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnRunProgram_Click(object sender, RoutedEventArgs e)
        {
            CloseMyself();
        }
    }
}
