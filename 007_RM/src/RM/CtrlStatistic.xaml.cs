/*
 * Shows one statistic with its category name and an include checkbox whose Checked and Unchecked
 * handlers write the choice into the statistic's IncludeInReport flag. SetIncludeValue drives the
 * checkbox from code, and the change reaches the statistic through those same handlers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlStatistic.xaml
    /// </summary>
    public partial class CtrlStatistic : UserControl
    {
        #region Fields (1) 

        private RM_Statistic _statistic;

        #endregion Fields 

        #region Constructors (1) 

        public CtrlStatistic(RM_Statistic statistic)
        {
            // Set before InitializeComponent so any checkbox event raised while the XAML loads
            // finds _statistic already assigned.
            Statistic = statistic;

            InitializeComponent();

            // Only the temporary Label's Content is copied, so this label shows the category name.
            lblStatisticName.Content = new Label { Content = statistic.Category.Name, Foreground = Brushes.DarkGray }.Content;
        }

        #endregion Constructors 

        #region Properties (1) 

        public RM_Statistic Statistic
        {
            get
            {
                return _statistic;
            }
            set
            {
                _statistic = value;
            }
        }

        #endregion Properties 

        #region Methods (3) 

        // Private Methods (2) 

        private void chbInclude_Checked(object sender, RoutedEventArgs e)
        {
            _statistic.IncludeInReport = true;
        }

        private void chbInclude_Unchecked(object sender, RoutedEventArgs e)
        {
            _statistic.IncludeInReport = false;
        }

        // Internal Methods (1) 

        internal void SetIncludeValue(bool value)
        {
            // WPF raises Checked or Unchecked only when the value changes, so setting the current
            // value leaves IncludeInReport untouched.
            chbInclude.IsChecked = value;
        }

        #endregion Methods 
    }
}
