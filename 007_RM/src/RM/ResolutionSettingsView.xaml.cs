/*
 * Code-behind for a user control whose layout and bindings all come from its markup; the
 * constructor only loads that markup through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using RM.ViewModel;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;
using System.Windows.Controls.Primitives;

namespace RM
{
    /// <summary>
    /// Interaction logic for ResolutionSettingsView.xaml
    /// </summary>
    public partial class ResolutionSettingsView : UserControl
    {
        public ResolutionSettingsView()
        {
            InitializeComponent();
        }
    }
}
