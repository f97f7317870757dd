/*
 * Runs a window that shows a topic and body text, both empty when it is created. Two buttons close
 * it, and a third opens a store page in the browser, ignoring any error from starting it.
 */
namespace RM
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;

    public partial class WindowTrialOver : Window
    {
        private string textTopic;
        private string textBody;

        public string TextTopic
        {
            get { return textTopic; }
            set { textTopic = value; }
        }

        public string TextBody
        {
            get { return textBody; }
            set { textBody = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WindowTrialOver()
        {
            this.InitializeComponent();
            // The texts start empty rather than null until a caller sets them.
            TextTopic = string.Empty;
            TextBody = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenStore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failure to launch the page is swallowed, leaving the window open and the
                // application running.
                Process.Start(new ProcessStartInfo("http://www.shop-site.example/store/"));
            }
            catch (Exception)
            {
            }
        }
    }
}
