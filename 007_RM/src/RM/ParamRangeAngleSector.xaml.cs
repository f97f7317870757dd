using System;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamRangeAngleSector.xaml
    /// </summary>
    public partial class ParamRangeAngleSector : UserControl
    {
        public ParamRangeAngleSector()
        {
            InitializeComponent();
            // Only the user's clicks select; IsSelected set by the code raises nothing.
            chbIncluded.Click += (sender, e) => { if (OnSelection != null) OnSelection(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Event for listeners to learn that the sector setting changed.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>Raised when the user selects or deselects the sector.</summary>
        public event EventHandler OnSelection;

        /// <summary>Raised when the sector gets the focus.</summary>
        public event RoutedEventHandler OnFocus { add { GotFocus += value; } remove { GotFocus -= value; } }

        public static readonly DependencyProperty AngleValueProperty = DependencyProperty.Register("AngleValue", typeof(int), typeof(ParamRangeAngleSector));

        /// <summary>The angle of the sector, in degrees.</summary>
        public int AngleValue
        {
            get { return (int)GetValue(AngleValueProperty); }
            set { SetValue(AngleValueProperty, value); }
        }

        public bool IsSelected
        {
            get { return chbIncluded.IsChecked == true; }
            set { chbIncluded.IsChecked = value; }
        }

        private void ParamRangeAngleSector_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Handles both Checked and Unchecked of chbIncluded, so one handler sees every toggle.
        /// </summary>
        private void OneChanged(object sender, RoutedEventArgs e)
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private void FromChanged(object sender, RoutedEventArgs e)
        {
        }
    }
}
