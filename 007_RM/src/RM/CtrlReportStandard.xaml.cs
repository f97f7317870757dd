using System.Windows;
using System.Windows.Controls;

using Ipc.Coms;
using Microsoft.Cui.Controls;

using GalaSoft.MvvmLight;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlReportStandard.xaml
    /// </summary>
    public partial class CtrlReportStandard : UserControl
    {
        #region Constructors (1) 

        public CtrlReportStandard()
        {
            // InitializeComponent builds the layout from the XAML and assigns the named elements,
            // so the header labels, banner, chart grid and legend are null until it has run.
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (1) 

        // Public Methods (1) 

        public void Load(RM_Report report)
        {
        }

        #endregion Methods 
    }
}
