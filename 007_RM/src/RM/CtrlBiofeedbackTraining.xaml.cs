/*
 * Hosts the XAML view for one biofeedback training object and binds the view to that object by
 * making it the control's DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlBiofeedbackTraining.xaml
    /// </summary>
    public partial class CtrlBiofeedbackTraining : UserControl
    {
        #region data members

        private RM_BiofeedbackTraining biofeedbackTraining;

        #endregion

        #region constructors

        public CtrlBiofeedbackTraining(RM_BiofeedbackTraining bTraining)
        {
            InitializeComponent();

            this.biofeedbackTraining = bTraining;
            // The XAML bindings resolve against this object. The BiofeedbackTraining setter
            // replaces only the field, so the DataContext stays the object passed to the
            // constructor.
            this.DataContext = this.biofeedbackTraining;

            // control can't be focussable because it contains the avalon docking area
            this.Focusable = false;
        }

        #endregion

        #region properties

        public RM_BiofeedbackTraining BiofeedbackTraining
        {
            get { return this.biofeedbackTraining; }
            set { this.biofeedbackTraining = value; }
        }

        #endregion
    }
}
