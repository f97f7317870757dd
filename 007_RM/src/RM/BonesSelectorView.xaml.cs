using System.Windows;
using System.Windows.Controls;
using Acme.Common.Infrastructure;
using Ipc;
using RM;
using CheckBox = System.Windows.Controls.CheckBox;

namespace RM
{
    public partial class BonesSelectorView : UserControl
    {        
        /// <summary>
        /// Code-behind for the eight body part checkboxes. It only builds the control tree from the
        /// XAML.
        /// </summary>
        public BonesSelectorView()
        {
            InitializeComponent();
        }        
    }
}
