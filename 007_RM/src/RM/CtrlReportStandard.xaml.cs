/*
 * Shows one report: Load fills the name labels and patient banner from an RM_Report and lists each
 * biofeedback entry as a line of text, and it can be called again on the same control.
 */
using System.Windows;
using System.Windows.Controls;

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
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (1) 

        // Public Methods (1) 

        public void Load(RM_Report report)
        {
            // Both labels show the report's translation of a placeholder token rather than a raw
            // field.
            lblReportName.Content = report.Translate("#PATIENT#", true);
            lblGameName.Content = report.Translate("#GAME#", true);
            // A report without a patient leaves the banner ID empty instead of throwing.
            mscuiPatientBanner.Id.Text = report.Patient == null ? string.Empty : report.Patient.Id;
            // The results: each measure with its values, one a game
            containerCharts.Children.Clear();
            // Because the container is cleared first, a second Load replaces the earlier lines
            // rather than adding to them; each line is the key, a colon, then the value joined
            // with commas.
            foreach (var biofeedback in report.Biofeedbacks)
                containerCharts.Children.Add(new TextBlock { Text = biofeedback.Key + ": " + string.Join(", ", biofeedback.Value) });
        }

        #endregion Methods 
    }
}
