/*
 * Runs a wizard whose pages are the items of a tab control. Next and Back move the selected page
 * one step and stop at the first and last pages. Close shuts the window. A window-wide mouse-down
 * handler works the same way as in the hospital data window. It moves focus to an editable TextBox
 * when a watermark text box already holds focus and the click lands in a TextBoxView host.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RM {
    public partial class WindowReportWizard : Window {
 		public WindowReportWizard() {
			this.InitializeComponent();
            // The handler is this window's own, so it goes with the window.
            AddHandler(MouseDownEvent, new MouseButtonEventHandler(MouseLeftButton_Down));
		}

        private void MouseLeftButton_Down(object sender, MouseEventArgs e)
        {
            if (Keyboard.FocusedElement is WatermarkTextBox)
            {
                TextBox watermarkTextBox = (TextBox)Keyboard.FocusedElement;
                if (watermarkTextBox.IsKeyboardFocusWithin && e.OriginalSource.GetType().Name == "TextBoxView")
                {
                    DependencyObject parent = VisualTreeHelper.GetParent((DependencyObject)e.OriginalSource);
                    while (parent != null && !(parent is TextBox))
                        parent = VisualTreeHelper.GetParent(parent);

                    if (parent != null)
                    {
                        TextBox textBox2 = (TextBox)parent;
                        if (!textBox2.IsKeyboardFocusWithin && !textBox2.IsReadOnly)
                        {
                            textBox2.Focus();
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the window to the Normal state, shows the background border and removes the
        /// window chrome.
        /// </summary>
        private void OnBackToSettings() {
			WindowState = WindowState.Normal;
            bdrBackground.Visibility = Visibility.Visible;
            WindowStyle = WindowStyle.None;
		}
		
		private void btnNext_Click(object sender, RoutedEventArgs e) {
			// The upper bound is Items.Count - 1, so on the last page Next does nothing and the
			// index never goes past the end.
			if (tabWizardPages.SelectedIndex < tabWizardPages.Items.Count - 1)
				tabWizardPages.SelectedIndex++;
		}
			
		private void btnBack_Click(object sender, RoutedEventArgs e)
		{
			// Back stops at index 0, so pressing it on the first page leaves the selection where
			// it is.
			if (tabWizardPages.SelectedIndex > 0)
				tabWizardPages.SelectedIndex--;
		}
		
		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
            this.Close();
		}
	}
}
