/*
 * Displays a patient category by making the RM_PatientCategory passed in the DataContext, so the
 * XAML bindings read from it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RM
{
    using System.Windows.Interop;

    /// <summary>
    /// Interaction logic for CtrlCategory.xaml
    /// </summary>
    public partial class CtrlCategory : UserControl
    {
        #region data members

        private RM_PatientCategory pc;

        #endregion

        #region constructors

        public CtrlCategory(RM_PatientCategory pc)
        {
            InitializeComponent();

            this.pc = pc;
            // Assigning PatientCategory later changes only the field, not the DataContext that the
            // bindings use.
            this.DataContext = this.pc;

            // control can't be focussable because it contains the avalon docking area
            this.Focusable = false;
        }

        #endregion

        #region properties

        public RM_PatientCategory PatientCategory
        {
            get { return this.pc; }
            set { this.pc = value; }
        }

        #endregion
    }
}
