/*
 * Code-behind for the vertical balance target control; its constructor only loads the layout
 * declared in the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for VerticalBalanceTargetView.xaml
    /// </summary>
    public partial class VerticalBalanceTargetView 
        : UserControl
    {
        public VerticalBalanceTargetView()
        {
            InitializeComponent();
        }
    }
}
