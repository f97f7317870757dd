/*
 * Lets the user filter a patient's biofeedback level runs by training, game and level number, tick
 * the runs and game statistics to use, and collect them for a report. Load or a selection calls
 * ShowGameExecutions, which fills one panel with a checkbox per run and another with one statistic
 * control per game. GetChosenStatistics then reads both panels and gives each ticked statistic the
 * results of the ticked runs of its game. isUpdating is raised while the lists are refilled, so
 * the selection events this causes do not rebuild the panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Management;
using GarvoRio_Manager;



namespace RM
{
    public partial class CtrlStatistics : UserControl
    {
        public event System.EventHandler EventReportRefreshRequest;



        private bool isUpdating = false;



        /// <summary>
        /// Both the component setup and the first fill of the lists run under isUpdating, so no
        /// selection event rebuilds the panels yet.
        /// </summary>
        public CtrlStatistics()
        {
            this.isUpdating = true;
            this.InitializeComponent();
            this.RefreshLists();
            this.isUpdating = false;
        }



        public void Load(RM_Patient patient)
        {
            // The patient's results are read again, with those of the trainings run since.
            RM_Patient.actualPatient = patient;
            if (patient != null)
                patient.BiofeedbackTrainings = null;
            RM_Options.LoadString();
            this.RefreshLists();
            this.ShowGameExecutions();
        }



        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }


        /// <summary>
        /// Setting each ItemsSource to null first makes the box rebind even when the same list
        /// object comes back. The saved ProgrammaticChange value is restored, not reset to false,
        /// so an outer caller's setting is kept.
        /// </summary>
        private void RefreshLists()
        {
            this.isUpdating = true;
            bool previousProgrammaticChange = RM_LanguageManager.ProgrammaticChange;
            RM_LanguageManager.ProgrammaticChange = true;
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
        /// A selection keeps the lists and shows what it chose; the isUpdating check skips the
        /// selections the lists' refill makes.
        /// </summary>
        private void cmbXXX_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.isUpdating) return;
            this.ShowGameExecutions();
        }

        /// <summary>
        /// Lists the levels played in the chosen training, game and level (all where none is chosen), each
        /// to include in the charts, and the statistics of their games.
        /// </summary>
        private void ShowGameExecutions()
        {
            RM_BiofeedbackTraining training = this.cmbBiofeedbackTrainings.SelectedItem as RM_BiofeedbackTraining;
            RM_BiofeedbackGameGlobal game = this.cmbBiofeedbackGames.SelectedItem as RM_BiofeedbackGameGlobal;
            RM_BiofeedbackLevel chosenLevel = this.cmbBiofeedbackLevels.SelectedItem as RM_BiofeedbackLevel;
            this.ctrlStatisticState.BiofeedbackLevel = chosenLevel;

            // The cast needs the levels source to be a List of RM_BiofeedbackLevel. The level
            // filter compares only the level number, so level 2 chosen with no training or game
            // keeps level 2 of every game.
            List<RM_BiofeedbackLevel> levels = ((List<RM_BiofeedbackLevel>)this.cmbBiofeedbackLevels.ItemsSource)
                .Where(l => (training == null || l.Parent.Parent.Parent == training) && (game == null || l.Parent.IdGame == game.IdGameGlobal)
                    && (chosenLevel == null || l.Level == chosenLevel.Level)).ToList();
            this.spGameExecutions.Children.Clear();
            foreach (RM_BiofeedbackLevel level in levels)
                this.spGameExecutions.Children.Add(new CheckBox { Content = level.Parent.Parent.GameName + " " + level.Name + ": " + level.Result, Tag = level, IsChecked = true });
            this.spStatisticsCollected.Children.Clear();
            // Runs are grouped by game id, and the first run of each group supplies that game's
            // statistic, so three runs over two games give two controls.
            foreach (RM_BiofeedbackLevel level in levels.GroupBy(l => l.Parent.IdGame).Select(g => g.First()))
            {
                CtrlStatistic ctrlStatistic = new CtrlStatistic(level.Statistic);
                ctrlStatistic.SetIncludeValue(true);
                this.spStatisticsCollected.Children.Add(ctrlStatistic);
            }
        }

        /// <summary>
        /// The statistics chosen, each with the results of the chosen levels of its game.
        /// </summary>
        public List<RM_Statistic> GetChosenStatistics()
        {
            // Results are overwritten on the statistic objects themselves. With ticked runs of
            // game 5 scoring 80 and 60 and one of game 7 scoring 90, game 5's statistic gets [80,
            // 60]. A statistic with no ticked run gets an empty list.
            List<RM_BiofeedbackLevel> levels = this.spGameExecutions.Children.OfType<CheckBox>()
                .Where(cb => cb.IsChecked == true).Select(cb => (RM_BiofeedbackLevel)cb.Tag).ToList();
            List<RM_Statistic> statistics = this.spStatisticsCollected.Children.OfType<CtrlStatistic>()
                .Select(c => c.Statistic).Where(s => s.IncludeInReport).ToList();
            foreach (RM_Statistic statistic in statistics)
                statistic.Results = levels.Where(l => l.Parent.IdGame == statistic.IdGameGlobal).Select(l => (double)l.Result).ToList();
            return statistics;
        }



        /// <summary>
        /// The lists are refilled under isUpdating, so the selections are lost but both panels keep
        /// their contents until the next selection.
        /// </summary>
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



        private void SetGameExecutionsChecked(bool isChecked)
        {
            // Only CheckBox children are changed, and the run panel holds only those.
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



        /// <summary>
        /// The statistics panel is filled with CtrlStatistic controls, which take the include flag
        /// through SetIncludeValue.
        /// </summary>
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
                    else if (objX is CtrlStatistic)
                    {
                        ((CtrlStatistic)objX).SetIncludeValue(isChecked);
                    }
                }
            }
        }



        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // The event is raised only when it has subscribers.
            if (this.EventReportRefreshRequest != null)
                this.EventReportRefreshRequest(this, new EventArgs());
        }
    }
}
