using System.Windows;
using System.Windows.Controls;


namespace RM
{
    /// <summary>
    /// Interaction logic for SlideTrackOptionsView.xaml
    /// </summary>
    public partial class SlideTrackOptionsView : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, so the named elements from the XAML exist before
        /// anything touches them.
        /// </summary>
        public SlideTrackOptionsView()
        {
            InitializeComponent();
        }
    }
}
