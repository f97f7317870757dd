/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    public partial class CtrlZoomSlider : UserControl
    {
        public CtrlZoomSlider()
        {
            this.InitializeComponent();
        }
    }
}
