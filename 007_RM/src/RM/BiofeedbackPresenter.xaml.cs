namespace RM
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;

    public partial class BiofeedbackPresenter : UserControl
    {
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

        /// <summary>
        /// Only stores the game, into the same field GameBiofeedback exposes; assigning the
        /// property has the same effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadBiofeedback(RM_BiofeedbackGame gameBiofeedback)
        {
            this.gameBiofeedback = gameBiofeedback;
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
            this.charts = statistics.Select(statistic => new ChartPlotterELVANIX(statistic)
            {
                MaxValue = statistic.ConstMax > 0 ? statistic.ConstMax : (int)System.Math.Ceiling(statistic.Results.DefaultIfEmpty(0).Max()),
                ShowNumbersOnXAxis = true
            }).ToArray();
            foreach (ChartPlotterELVANIX chart in this.charts)
            {
                chart.LoadBiofeedback(this.gameBiofeedback);
                chart.Reset();
                this.uGridCharts.Children.Add(chart);
            }
        }
    }
}
