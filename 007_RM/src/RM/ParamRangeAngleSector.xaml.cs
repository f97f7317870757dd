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
        }

        /// <summary>
        /// Event for listeners to learn that the sector setting changed.
        /// </summary>
        public event EventHandler Changed;

        private void ParamRangeAngleSector_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Handles both Checked and Unchecked of chbIncluded, so one handler sees every toggle.
        /// </summary>
        private void OneChanged(object sender, RoutedEventArgs e)
        {
        }

        private void FromChanged(object sender, RoutedEventArgs e)
        {
        }
    }
}
