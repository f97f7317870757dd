using System;
using System.Windows;
using System.Windows.Controls;
using System.Management;



namespace RM
{
    public partial class CtrlStatistics : UserControl
    {
        public event System.EventHandler EventReportRefreshRequest;



        private bool isUpdating = false;



        public CtrlStatistics()
        {
            // isUpdating stays set while InitializeComponent and the first list fill run, so
            // selection events raised during construction do not trigger another refresh.
            this.isUpdating = true;
            this.InitializeComponent();
            this.RefreshLists();
            this.isUpdating = false;
        }



        public void Load(RM_Patient patient)
        {
            RM_Options.LoadString();
            this.RefreshLists();
        }



        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }


        private void RefreshLists()
        {
            this.isUpdating = true;
            // The previous flag is saved and restored rather than cleared, so a caller that had
            // already set ProgrammaticChange keeps it after this method returns.
            bool previousProgrammaticChange = RM_LanguageManager.ProgrammaticChange;
            RM_LanguageManager.ProgrammaticChange = true;
            // Setting ItemsSource to null first forces the combo box to rebind even when the
            // library returns the same list instance.
            this.cmbBiofeedbackTrainings.ItemsSource = null;
            this.cmbBiofeedbackTrainings.ItemsSource = RM_LibraryManager.GetBiofeedbackTrainingsListToDisplay();
            this.cmbBiofeedbackGames.ItemsSource = null;
            this.cmbBiofeedbackGames.ItemsSource = RM_LibraryManager.GetBiofeedbackGamesListToDisplay();
            this.cmbBiofeedbackLevels.ItemsSource = null;
            this.cmbBiofeedbackLevels.ItemsSource = RM_LibraryManager.GetBiofeedbackLevelsListToDisplay();
            RM_LanguageManager.ProgrammaticChange = previousProgrammaticChange;
            this.isUpdating = false;
        }



        /// <summary>
        /// Refilling the lists changes selections and raises this handler again; the isUpdating
        /// check stops that from recursing.
        /// </summary>
        private void cmbXXX_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.isUpdating) return;
            this.RefreshLists();
        }



        private void btnRemoveXXX_Click(object sender, RoutedEventArgs e)
        {
            this.RefreshLists();
        }



        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            this.SetGameExecutionsChecked(true);
        }



        private void btnDeselectAll_Click(object sender, RoutedEventArgs e)
        {
            this.SetGameExecutionsChecked(false);
        }



        /// <summary>
        /// Only direct CheckBox children of the panel are affected; any other element in the panel
        /// is skipped.
        /// </summary>
        private void SetGameExecutionsChecked(bool isChecked)
        {
            if (this.spGameExecutions.Children != null)
            {
                foreach (object objX in this.spGameExecutions.Children)
                {
                    if (objX != null && objX is CheckBox)
                    {
                        CheckBox cb = (CheckBox)objX;
                        cb.IsChecked = isChecked;
                    }
                }
            }
        }



        private void btnSelectAllStatistics_Click(object sender, RoutedEventArgs e)
        {
            this.SetStatisticsChecked(true);
        }



        private void btnDeselectAllStatistics_Click(object sender, RoutedEventArgs e)
        {
            this.SetStatisticsChecked(false);
        }



        private void SetStatisticsChecked(bool isChecked)
        {
            if (this.spStatisticsCollected.Children != null)
            {
                foreach (object objX in this.spStatisticsCollected.Children)
                {
                    if (objX != null && objX is CheckBox)
                    {
                        CheckBox cb = (CheckBox)objX;
                        cb.IsChecked = isChecked;
                    }
                }
            }
        }



        /// <summary>
        /// No handler attached means the request is silently ignored.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            if (this.EventReportRefreshRequest != null)
                this.EventReportRefreshRequest(this, new EventArgs());
        }
    }
}
