using System;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamAreaCell.xaml.
    /// </summary>
    public partial class ParamAreaCell : UserControl
    {
        /// <summary>
        /// Init cell selector button.
        /// </summary>
        public ParamAreaCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Is called when cell has been changed.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// A property has been changed.
        /// </summary>
        public bool hasChanged;

        /// <summary>
        /// Select button has been clicked.
        /// </summary>
        private void chbSelect_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Select button has been changed.
        /// </summary>
        private void chbSelect_Changed(object sender, RoutedEventArgs e)
        {
            // The flag is only ever set here and never reset by this control. It stays true after
            // the first check state change, even if the box is toggled back.
            this.hasChanged = true;
            // The event is raised for programmatic IsChecked changes as well as user clicks. The
            // null check covers cells with no subscriber.
            if (this.Changed != null)
            {
                this.Changed(this, new EventArgs());
            }
        }
    }
}
