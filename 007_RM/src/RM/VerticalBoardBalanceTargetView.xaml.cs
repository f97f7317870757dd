/*
 * Code-behind for the vertical board balance target control; its constructor only builds the
 * layout declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for VerticalBoardBalanceTargetView.xaml
    /// </summary>
    public partial class VerticalBoardBalanceTargetView
        : UserControl
    {
        public VerticalBoardBalanceTargetView()
        {
            InitializeComponent();
        }
    }
}
