using System.Windows.Controls;
using System.Windows;

namespace RM
{
    #region doc
    /// <summary>
    /// <see cref="RM.CtrlBiofeedbackLevel"/> is used to configure
    /// a control panel that contains a single BiofeedbackLevel
    /// </summary>
    #endregion
    public partial class CtrlBiofeedbackLevel : UserControl
    {
        #region Properties

        #region BiofeedbackLevel

        public RM_BiofeedbackLevel BiofeedbackLevel
        {

            #region get
            get 
            {

                return _biofeedbackLevel;
            }
            #endregion

            #region set
            set
            {
                _biofeedbackLevel = value;
            }
            #endregion
        }
        private RM_BiofeedbackLevel _biofeedbackLevel = null;
        #endregion

        #endregion

        #region Constructors

        public CtrlBiofeedbackLevel(RM_BiofeedbackLevel biofeedbackLevel)
        {
            // This must come before the label is touched, because lblBiofeedbackLevel is null
            // until the XAML loads.
            this.InitializeComponent();
            // The constructor keeps the level and shows its name.
            this.BiofeedbackLevel = biofeedbackLevel;
            this.lblBiofeedbackLevel.Content = biofeedbackLevel.Name;
        }
        #endregion
    }
}
