/*
 * Code-behind of a user control whose constructor only builds its layout from the markup.
 */
using System.Windows.Controls;
using Ipc;
using RM;
using CheckBox = System.Windows.Controls.CheckBox;

namespace RM
{
    public partial class TargetsSelectorView : UserControl
    {        
        public TargetsSelectorView()
        {
            InitializeComponent();
        }        
    }
}
