/*
 * Shows a biofeedback game's statistics as a grid of charts, one per statistic. SetModel
 * subscribes to the game's TechniqueUpdated event and draws at once. Every redraw goes through
 * OnTechniqueUpdated, which does nothing while the diagram is suspended, and then through
 * LoadStatistics, which rebuilds all charts in uGridCharts. The current game, the suspended flag
 * and the chart array are shared by these methods. Between SuspendDiagram and ResumeDiagram
 * updates draw nothing, and ResumeDiagram redraws once.
 */
namespace RM
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;

    public partial class BiofeedbackPresenter : UserControl
    {
        /// <summary>
        /// Charts from the latest LoadStatistics, kept so the next load can detach their GameResult
        /// handlers.
        /// </summary>
        private ChartPlotterELVANIX[] charts;
        private RM_BiofeedbackGame gameBiofeedback;
        private int myRowsCount;

        public RM_BiofeedbackGame GameBiofeedback
        {
            get { return gameBiofeedback; }
            set { gameBiofeedback = value; }
        }

        public int MyRowsCount
        {
            get { return myRowsCount; }
            set { myRowsCount = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BiofeedbackPresenter()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadBiofeedback(RM_BiofeedbackGame gameBiofeedback)
        {
            // Only stores the game: unlike SetModel it neither subscribes to TechniqueUpdated nor
            // draws.
            this.gameBiofeedback = gameBiofeedback;
        }

        private bool suspended;

        /// <summary>
        /// Shows the model's techniques, and again each time the model updates one; while the diagram is
        /// suspended they are drawn only on ResumeDiagram.
        /// </summary>
        public void SetModel(RM_BiofeedbackGame model)
        {
            // Detaching from the previous game stops its updates from redrawing charts for the new
            // one.
            if (this.gameBiofeedback != null)
                this.gameBiofeedback.TechniqueUpdated -= this.OnTechniqueUpdated;
            this.gameBiofeedback = model;
            model.TechniqueUpdated += this.OnTechniqueUpdated;
            // The handler ignores its argument, so null just forces the first draw.
            this.OnTechniqueUpdated(null);
        }

        public void SuspendDiagram()
        {
            this.suspended = true;
        }

        public void ResumeDiagram()
        {
            this.suspended = false;
            // Draws once to catch any updates skipped while suspended.
            this.OnTechniqueUpdated(null);
        }

        private void OnTechniqueUpdated(RM_Statistic technique)
        {
            // The updated technique is not used; every update rebuilds the charts for all
            // techniques.
            if (!this.suspended && this.gameBiofeedback != null && this.gameBiofeedback.Techniques != null)
                this.LoadStatistics(this.gameBiofeedback.Techniques);
        }

        /// <summary>
        /// Shows a bar chart of each statistic's results, which grows with each result of a game
        /// played while it is shown.
        /// </summary>
        public void LoadStatistics(List<RM_Statistic> statistics)
        {
            this.uGridCharts.Children.Clear();
            // The charts shown before stop taking results.
            if (this.charts != null)
                foreach (ChartPlotterELVANIX chart in this.charts)
                    chart.Statistic.GameResult -= chart.OnData;
            // MaxValue is ConstMax when positive, else the largest result rounded up, or 0 with no
            // results; e.g. ConstMax 0 and results 2.3 and 7.1 give 8.
            this.charts = statistics.Select(statistic => new ChartPlotterELVANIX(statistic)
            {
                MaxValue = statistic.ConstMax > 0 ? statistic.ConstMax : (int)System.Math.Ceiling(statistic.Results.DefaultIfEmpty(0).Max()),
                ShowNumbersOnXAxis = true
            }).ToArray();
            foreach (ChartPlotterELVANIX chart in this.charts)
            {
                // Each chart gets the current game and is reset before it is added to the grid.
                chart.LoadBiofeedback(this.gameBiofeedback);
                chart.Reset();
                this.uGridCharts.Children.Add(chart);
            }
        }
    }
}
