/*
 * Holds one biofeedback level and shows the name of a statistic in a label. The property setter
 * passes the level and its own statistic to SetBiofeedbackLevel, and isUpdating is raised while
 * the control changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Management;


namespace RM
{
    public partial class CtrlStatisticState : UserControl
    {
        private RM_BiofeedbackLevel biofeedbackLevel;
        public RM_BiofeedbackLevel BiofeedbackLevel
        {
            get { return this.biofeedbackLevel; }
            // A null level passes a null statistic, so the level is cleared but the label keeps
            // its previous text.
            set { this.SetBiofeedbackLevel(value, value != null ? value.Statistic : null); }
        }


        private bool isUpdating = false;



        public CtrlStatisticState()
        {
            this.isUpdating = true;
            this.InitializeComponent();
            this.isUpdating = false;
        }



        internal void SetBiofeedbackLevel(RM_BiofeedbackLevel level, RM_Statistic statistic)
        {
            this.isUpdating = true;
            this.biofeedbackLevel = level;
            // With no statistic the label is left as it was.
            if (statistic != null)
            {
                this.lblInfo.Content = statistic.Name;
            }
            this.isUpdating = false;
        }


    }
}
