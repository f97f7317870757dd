/*
 * Shows one statistic's curve as a single line series, with axis unit names and a title. Reset
 * gives the chart a new series holding one point at (0,0) and clears the three labels. Load calls
 * Reset, then, for a positive id, fetches the statistic through DataAccessLoad and calls its Load.
 * It then appends one sample per X value and fills in the labels. The Loaded handler resets only
 * when no series exists yet, so a curve loaded before the control is shown is kept.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using ELVANIX.Charts.LineChart;
using ELVANIX.Data.Series.ValueVsValue;
using ELVANIX.Data.Type;

namespace RM
{
    public partial class ChartPlotterLineELVANIX : UserControl
    {

        #region "Private attributes"

        /// <summary>
        /// The one series bound to chart.Series; Load appends to its Samples, so Reset must run
        /// first to create it.
        /// </summary>
        private MonotonicXValueSeries<double, double, double, double> _series;
        private RM_Statistic _statistic;
        #endregion

        public ChartPlotterLineELVANIX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the title no wider than the control, so a long description does not stretch the
        /// layout; any error is ignored.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                lblTitle.MaxWidth = this.ActualWidth;
            }
            catch { }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_series == null)
                Reset();
        }

        public void Reset()
        {
            List<ValueData<double, double, double, double>> points = new List<ValueData<double, double, double, double>>();
            // The seed point (0,0) stays the first sample, with the statistic's points appended
            // after it.
            points.Add(new ValueData<double, double, double, double>(new DoubleDataType(0), new DoubleDataType(0)));

            _series = new MonotonicXValueSeries<double, double, double, double>() { Samples = new ObservableCollection<ValueData<double, double, double, double>>(points) };
            chart.Series = new ObservableCollection<MonotonicXValueSeries<double, double, double, double>> { _series };
            lblYAxis.Content = "";
            lblXAxis.Content = "";
            lblTitle.Content = "";
        }

        public void Load(int idstatistic)
        {
            try
            {
                Reset();
                // An id of zero or less leaves the reset chart: just the origin point and empty
                // labels.
                if (idstatistic > 0)
                {
                    DataAccessLoad biofeedback = new DataAccessLoad();

                    _statistic = biofeedback.GetStatisticBy(idstatistic);
                    _statistic.Load();

                    if (_statistic.Curve != null)
                    {
                        // X and Y values are paired by index over ListAxisX's count, so ListAxisY
                        // needs at least as many items. Otherwise the exception ends the loop and
                        // is swallowed below, leaving the samples already added.
                        for (int i = 0; i < _statistic.Curve.ListAxisX.Count; i++)
                            _series.Samples.Add(new ValueData<double, double, double, double>(new DoubleDataType(_statistic.Curve.ListAxisX[i]), new DoubleDataType(_statistic.Curve.ListAxisY[i])));

                        // Units are optional; a missing unit leaves its axis label empty from
                        // Reset.
                        if (_statistic.Curve.XAxisUnit != null)
                        {
                            lblXAxis.Content = _statistic.Curve.XAxisUnit.Name;
                        }

                        if (_statistic.Curve.YAxisUnit != null)
                        {
                            lblYAxis.Content = _statistic.Curve.YAxisUnit.Name;
                        }

                        lblTitle.Content = _statistic.Curve.Description;
                    }
                    
                }
            }
            catch
            {
            }

        }
    }
}
