/*
 * Shows a patient's results as a bar chart and appends new results as a game reports them. Update
 * copies the first result series, axis limits and labels from the statistic, then hands the
 * series, colours and legend to the chart. LoadBiofeedback subscribes OnData to the statistic's
 * GameResult event, and OnData passes each result to AddResult on the window's thread. AddResult
 * appends a bar to the first series, which the chart shares, and raises the y axis through
 * UpdateMaximum. The statistic must be set, by the second constructor or the Statistic property,
 * before LoadBiofeedback, Update or Reset is called.
 */
using Microsoft.Win32;
using RM.Properties;
using ELVANIX.Charts;
using ELVANIX.Charts.StackedBarChart;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Type;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace RM
{
    /// <summary>
    /// Chart zobrazující výsledky pacienta
    /// </summary>
    public partial class ChartPlotterELVANIX : UserControl
    {
        #region priv.vars

        /// <summary>
        /// Highest whole-number result seen so far; UpdateMaximum only ever raises it, and Update
        /// and SetYMaximum put the y axis top one above it.
        /// </summary>
        private int _maxValue;
        /// <summary>
        /// Only the first entry is read or changed by this control, so every method that indexes
        /// entry zero throws if the list is empty.
        /// </summary>
        private List<GroupSeries<double, double>> _seriesOfResults;
        /// <summary>
        /// Palette handed to the chart on each Update.
        /// </summary>
        private Color[] _arrayOfColorSet;
        private RM_BiofeedbackGame _gameBiofeedback;
        /// <summary>
        /// Also numbers the bars and, in AddResult(int), decides when the oldest bar is dropped.
        /// </summary>
        private int _count; // number of added values
        private int _maxAddValue;
        RM_Statistic _statistic;
        private bool _increaseMaximum;

        #endregion

        #region properties

        /// <summary>
        /// Shows or hides the legend panel; imgShowLegend_MouseUp toggles the same panel.
        /// </summary>
        public Visibility LegendVisibility
        {
            get
            {
                return gridLegend.Visibility;
            }
            set
            {
                gridLegend.Visibility = value;
            }
        }

        /// <summary>
        /// Gets or sets the series of results.
        /// </summary>
        /// <value>
        /// The series of results.
        /// </value>
        public List<GroupSeries<double, double>> SeriesOfResults
        {
            get
            {
                return _seriesOfResults;
            }
            set
            {
                _seriesOfResults = value;
            }
        }

        /// <summary>
        /// Gets or sets the biofeedback game.
        /// </summary>
        /// <value>
        /// The biofeedback game.
        /// </value>
        public RM_BiofeedbackGame GameBiofeedback
        {
            get
            {
                return _gameBiofeedback;
            }
            set
            {
                _gameBiofeedback = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of max.
        /// </summary>
        /// <value>
        /// The value of max.
        /// </value>
        public int MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                _maxValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the statistic.
        /// </summary>
        /// <value>
        /// The statistic.
        /// </value>
        public RM_Statistic Statistic
        {
            get
            {
                return _statistic;
            }
            set
            {
                _statistic = value;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ChartPlotterELVANIX()
        {
            this._maxAddValue = 1;
            InitializeComponent();
            _seriesOfResults = new List<GroupSeries<double, double>>();
            _arrayOfColorSet = ColorsCollection.EqualColorSet;
        }

        /// <summary>
        ///  Construct
        /// </summary>
        /// <param name="statistic"></param>
        public ChartPlotterELVANIX(RM_Statistic statistic)
        {
            this._maxAddValue = 1;
            this._statistic = statistic;
            InitializeComponent();
            _seriesOfResults = new List<GroupSeries<double, double>>();
            _arrayOfColorSet = ColorsCollection.EqualColorSet;
        }

        #endregion

        #region methods
        
        /// <summary>
        ///Load Biofeedback
        /// </summary>
        /// <param name="gameBiofeedback"></param>
        public void LoadBiofeedback(RM_BiofeedbackGame gameBiofeedback)
        {
            this._gameBiofeedback = gameBiofeedback;
            // Each call adds another subscription, so calling this twice makes every result appear
            // as two bars.
            this._statistic.GameResult += new ResultHandler(OnData);
        }

        #region update
        
        /// <summary>
        /// Update
        /// </summary>
        public void Update()
        {
            // Replaces whatever series the control held with the statistic's first series; an
            // empty ChartPlotterResultsArray throws here.
            this._seriesOfResults.Clear();
            _seriesOfResults.Add(this._statistic.ResultObject.ChartPlotterResultsArray[0]);
            
            // One above the maximum, so a MaxValue of 7 gives an axis top of 8.
            this.chart.YAxis.VisualMaximum = this.MaxValue + 1;
            this.chart.YAxis.VisualMinimum = this._statistic.YMin;
                        
            this.chart.YAxis.MajorDivisionNumber = 10;

            this.lblYAxis.Content = this._statistic.YMin;
            
            this.chart.IntervalExpression = this._statistic.XStep;
            if (ShowNumbersOnXAxis == true)
            {
                // One x division per sample, so 12 bars give 12 numbered divisions.
                this.chart.XAxis.MajorDivisionNumber = this._statistic.ResultObject.ChartPlotterResultsArray[0].Samples.Count;
            }
            else
            {
                this.chart.XAxis.MajorDivisionNumber = 0;
            }

            
            if (this._statistic.ShowMaximumAndMinimumOnYAxis == true)
            {
                this.lblTitleAdditional.Content = Properties.Resources.STR_MAX_VALUE + ": " + this.MaxValue.ToString();

                // When maximum and minimum coincide, both labels show the same number; with
                // MaxValue 5 and YMin 5 the second reads the minimum label followed by 5.
                if ((this.MaxValue - this._statistic.YMin) == 0)
                {
                    this.lblTitleAdditional2.Content = Properties.Resources.STR_MIN_VALUE + ": " + this.MaxValue.ToString();
                }
                else
                {
                    this.lblTitleAdditional2.Content = Properties.Resources.STR_MIN_VALUE + ": " + this._statistic.YMin;;
                }
            }
            else
            {
                this.lblTitleAdditional.Content = "";
                this.lblTitleAdditional2.Content = "";
            }
            this.lblXAxis.Content = this._statistic.ResultObject.RangeName;
            
            // The collection is a new copy of the list, but it holds the same series objects, so
            // bars that AddResult later adds to Samples land in the series the chart was given.
            this.chart.Series = new ObservableCollection<GroupSeries<double, double>>(this._seriesOfResults);
            this.chart.ArrayOfColorSet = this._arrayOfColorSet;
            this.ctrlChartLegend.GameBiofeedback = this._gameBiofeedback;
            this.ctrlChartLegend.LoadChartLegend(this._gameBiofeedback);
            // NaN is WPF's automatic size, letting the legend take the width of its content.
            this.ctrlChartLegend.Width = double.NaN;
        }


        /// <summary>
        /// Sets the y maximum.
        /// </summary>
        /// <param name="max">The maximum.</param>
        public void SetYMaximum(int max)
        {
            // Unlike Update, this puts the axis floor at zero with a single major division; a max
            // of 9 gives the range 0 to 10.
            this.chart.YAxis.VisualMaximum = max + 1;
            this.chart.YAxis.VisualMinimum = 0;
            this.chart.YAxis.MajorDivisionNumber = 1;
        }

        #endregion

        /// <summary>
        /// Metóda zajišťující přidání právě získaného výsledku do seriesOfResults
        /// </summary>
        /// <param name="result"></param>
        public void AddResult(int result)
        {
            // Taken when _count is one less than the bar count: the bar is added, the maximum
            // raised and the oldest bar removed, so with 5 bars and _count 4 the chart still holds
            // 5 bars afterwards. Otherwise the bar is only appended and the axis left as it is.
            if (_count == this._seriesOfResults[0].Samples.Count - 1)
            {
                AddPoint(result);
                UpdateMaximum();
                _seriesOfResults[0].Samples.RemoveAt(0);
                // Restores the ten divisions that SetYMaximum, called from UpdateMaximum, set to
                // one.
                this.chart.YAxis.MajorDivisionNumber = 10;
            }
            else
            {
                AddPoint(result);
            }
            _count++;
        }

        /// <summary>
        /// Unlike AddResult(int), this never drops a bar, so the series keeps growing, and the y
        /// axis is raised after every point.
        /// </summary>
        public void AddResult(int result, int colorIndex)
        {
            AddPoint(result);
            _count++;
            // The last points are recoloured both before and after the axis update; the second
            // argument differs between the two calls.
            chart.ChangeColorOfLastDataPoints(colorIndex, 20);
            UpdateMaximum();
            chart.ChangeColorOfLastDataPoints(colorIndex, 0);
        }

        // The bars are named by their place, counted from one.
        private void AddPoint(int result)
        {
            // With _count at 0 the new bar is labelled "1".
            _seriesOfResults[0].Samples.Add(new GroupData<double, double>((_count + 1).ToString(), new DoubleDataType(result)));
        }

        /// <summary>
        /// Raises MaxValue to the highest result shown, and the y axis with it.
        /// </summary>
        private void UpdateMaximum()
        {
            foreach (GroupData<double, double> sample in _seriesOfResults[0].Samples)
            {
                // Results are rounded up, so 4.2 lifts MaxValue to 5; since it never falls,
                // removing the tallest bar leaves the axis where it was.
                this.MaxValue = Math.Max(this.MaxValue, (int)Math.Ceiling(sample.Value.Value));
            }
            SetYMaximum(this.MaxValue);
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            _seriesOfResults.Clear();
            _seriesOfResults.Add(new GroupSeries<double, double>());
            // Update then overrides the y range and both division counts; only the x range of 0 to
            // 1 stays.
            chart.YAxis.VisualMinimum = 0;
            chart.YAxis.VisualMaximum = 1;
            chart.XAxis.VisualMinimum = 0;
            chart.XAxis.VisualMaximum = 1;
            chart.YAxis.MajorDivisionNumber = 10;
            chart.XAxis.MajorDivisionNumber = 10;

            // The empty series added above is replaced here, as Update clears the list and reloads
            // the statistic's first series.
            Update();
        }


        #endregion

        /// <summary>
        /// Show numbers on x axis
        /// </summary>
        public bool ShowNumbersOnXAxis { get; set; }


        #region event callbacks

        internal void OnData(RM_BiofeedbackLevel level)
        {
            // The result the game reported is the new bar's height; games report on the link's
            // thread, the chart is drawn on the window's.
            Dispatcher.BeginInvoke(new System.Action(() => AddResult(level.Result)));
        }

        private void lblTitleAdditional_MouseUp(object sender, MouseEventArgs e)
        {
            // Update writes the maximum label followed by a colon and the number, which does not
            // equal the bare resource string, so the first click after Update takes the else
            // branch.
            if ((this.lblTitleAdditional.Content as string) == Properties.Resources.STR_MAX_VALUE)
            {
                this.lblTitleAdditional.Content = Properties.Resources.STR_SCALE_CHART;
            }
            else
            {
                this.lblTitleAdditional.Content = Properties.Resources.STR_MAX_VALUE;
                // Showing the maximum label again also resets the y axis label to the statistic's
                // minimum.
                this.lblYAxis.Content = this._statistic.YMin;
            }
        }

        #endregion event callbacks


        private void imgShowLegend_MouseUp(object sender, MouseEventArgs e)
        {
            // Any state but Collapsed, Hidden included, counts as shown and collapses the panel.
            if (gridLegend.Visibility == Visibility.Collapsed)
            {
                gridLegend.Visibility = Visibility.Visible;
            }
            else
            {
                gridLegend.Visibility = Visibility.Collapsed;
            }
        }
    }
}
