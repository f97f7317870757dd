/*
 * WPF user control that shows one RM_Training's name and type and raises EventTrainingRemoved from
 * its remove button, leaving removal to subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Cmn;
using Sylelor.RuleMaster.DataAccess;

namespace RM
{
    public partial class CtrlTraining : UserControl
    {
        RM_Training training;
        public event EventHandler EventTrainingRemoved;

        public RM_Training Training 
        { 
            get { return this.training; } 
            // Setting Training does not refresh the labels; only Load does.
            set { this.training = value; } 
        }

        public CtrlTraining()
        {
            InitializeComponent();
        }

        public void Load(RM_Training training)
        {

            this.training = training;
            this.lblName.Content = training.Name;
            this.lblType.Content = CmnAlgEx.ToString(training.type);            
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // The control itself is the sender, so a handler can read its Training.
            if (EventTrainingRemoved != null) EventTrainingRemoved(this, new EventArgs());
        }
    }
}
