/*
 * Code-behind for a parameter template control; its constructor only builds the XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamVMallMapTemplate.xaml
    /// </summary>
    public partial class ParamVMallMapTemplate : UserControl
    {
        public ParamVMallMapTemplate()
        {
            this.InitializeComponent();

        }
    }
}
