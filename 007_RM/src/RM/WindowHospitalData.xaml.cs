/*
 * Edits the hospital data in a dialog window. When the window loads it sets the header labels and
 * calls LoadHospitalData; Save calls SaveHospitalData and then sets DialogResult, while Cancel
 * sets DialogResult to false and closes. Both data methods are partial methods, so if no other
 * part of the class gives them a body, the calls do nothing. A window-wide mouse-down handler
 * moves keyboard focus between watermark text boxes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RM {
    public partial class WindowHospitalData : Window {
        public WindowHospitalData() {
            InitializeComponent();
			// The handler is this window's own, so it goes with the window.
			AddHandler(MouseDownEvent, new MouseButtonEventHandler(MouseLeftButton_Down));
            Loaded += OnWindowLoaded;
        }


        /// <summary>
        /// When a WatermarkTextBox has focus and the click lands inside a text host whose type name
        /// is TextBoxView, this walks up the visual tree to the nearest TextBox. It focuses that
        /// box and marks the event handled only when that box lacks focus and is editable. Any
        /// other click passes through unchanged.
        /// </summary>
        private void MouseLeftButton_Down(object sender, MouseEventArgs e) {
            if (Keyboard.FocusedElement is WatermarkTextBox) {
                TextBox textBox = (WatermarkTextBox)Keyboard.FocusedElement;
                if (textBox.IsKeyboardFocusWithin && e.OriginalSource.GetType().Name == "TextBoxView") {
                    DependencyObject parent = VisualTreeHelper.GetParent((DependencyObject)e.OriginalSource);

                    while (parent != null && !(parent is TextBox))
                        parent = VisualTreeHelper.GetParent(parent);
                    if (parent != null) {
                        TextBox textBox2 = (TextBox)parent;
                        if (!textBox2.IsKeyboardFocusWithin && !textBox2.IsReadOnly) {
                            textBox2.Focus();

                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e) {
            lblTopic.Content = "Hospital Data";
            lblTopicInfo.Content = "Update the Hospital Data";
            LoadHospitalData();
        }

        // The hospital data are kept with the manager's user (WindowHospitalData.User.cs)
        partial void LoadHospitalData();

        partial void SaveHospitalData();

        /// <summary>
        /// Saving comes before DialogResult because setting DialogResult to true closes a window
        /// opened with ShowDialog.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e) {
            SaveHospitalData();
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
            this.Close();
        }
    }
}
