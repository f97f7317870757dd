/*
 * Lays out a chart as a WPF grid: a plot frame holding the chart canvas, an x axis strip below it
 * and a y axis strip to its left. It keeps the list of series and listens both to that list and to
 * each series' sample collection, so adding, removing or editing data ends in a call to the
 * canvas's HintSeriesChanged. Axis Changed events and IntervalExpression changes lead to the same
 * call. Subclasses pass in the canvas and both axes, and either axis may be null.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using ELVANIX.Charts.Axis;
using ELVANIX.Charts.Axis.Area;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Specialized;
using ELVANIX.Data.Series;

namespace ELVANIX.Charts
{
    /// <summary>
    /// TChart is the concrete chart type itself, so canvas and axes can be typed to it.
    /// </summary>
    public abstract class Chart<TSeries, TData, TChart, TChartCanvas> : Grid
        where TSeries : SeriesBase<TData> 
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        /// <summary>
        /// Never null: assigning null installs a fresh empty collection. Every assignment ends with
        /// a hint over all series.
        /// </summary>
        public ObservableCollection<TSeries> Series
        {
            get
            {
                return series;
            }
            set
            {
                // Unhook from the old collection and its series' samples first so a replaced
                // collection no longer triggers redraws of this chart.
                series.CollectionChanged -= OnSeriesChanged;
                foreach (TSeries oldSeries in series)
                {
                    oldSeries.Samples.CollectionChanged -= OnSamplesCollectionChanged;
                }
                if (value == null)
                {
                    series = new ObservableCollection<TSeries>();
                }
                else
                {
                    series = value;
                }
                series.CollectionChanged += OnSeriesChanged;
                // The series already in it redraw when their samples change, as those added later do.
                foreach (TSeries newSeries in series)
                {
                    newSeries.Samples.CollectionChanged += OnSamplesCollectionChanged;
                }
                chartCanvas.HintSeriesChanged();
            }
        }

        private TChartCanvas chartCanvas;
        internal TChartCanvas ChartCanvas { get { return chartCanvas; } }

        private BaseAxis<TChartCanvas> yAxisCanvas;
        internal BaseAxis<TChartCanvas> YAxisCanvas { get { return yAxisCanvas; } }

        private BaseAxis<TChartCanvas> xAxisCanvas;
        internal BaseAxis<TChartCanvas> XAxisCanvas { get { return xAxisCanvas; } }

        /// <summary>The x axis: its range and divisions; null when the chart has none.</summary>
        public BaseAxis<TChartCanvas> XAxis { get { return xAxisCanvas; } }

        /// <summary>The y axis: its range and divisions; null when the chart has none.</summary>
        public BaseAxis<TChartCanvas> YAxis { get { return yAxisCanvas; } }

        /// <summary>The x axis labels one group in this many at most.</summary>
        public int IntervalExpression
        {
            get { return intervalExpression; }
            // Any assignment, even of the current value, hints a redraw.
            set { intervalExpression = value; chartCanvas.HintSeriesChanged(); }
        }

        private int intervalExpression = 1;

        private int activeSeries;

        internal int ActiveSeries { get { return activeSeries; } set { activeSeries = value; } }

        internal Chart(TChartCanvas chartCanvas, BaseAxis<TChartCanvas> xAxisCanvas, BaseAxis<TChartCanvas> yAxisCanvas)
        {
            // Column 0 sizes to the y axis; column 1 takes the remaining width for the plot.
            ColumnDefinitions.Add(new ColumnDefinition()
            {
                Width = GridLength.Auto
            });
            ColumnDefinitions.Add(new ColumnDefinition());
            // The auto-height axis row is defined first but added second, so it becomes grid row 1
            // (the x axis row); the plot row becomes grid row 0 and takes the remaining height.
            RowDefinition axisRow = new RowDefinition()
            {
                Height = GridLength.Auto
            };
            RowDefinition plotRow = new RowDefinition();
            RowDefinitions.Add(plotRow);
            RowDefinitions.Add(axisRow);

            // Stored before the axes are wired below, since each axis is handed this canvas.
            this.chartCanvas = chartCanvas;
            this.xAxisCanvas = xAxisCanvas;
            this.yAxisCanvas = yAxisCanvas;

            Grid frame = new Grid();
            Grid.SetColumn(frame, 1);
            Grid.SetRow(frame, 0);

            // The frame fills column 1, row 0; the canvas inside is inset 1 px left and right and
            // 2 px top and bottom.
            frame.Background = new SolidColorBrush(Colors.White);
            this.chartCanvas.Margin = new Thickness(1, 2, 1, 2);
            frame.Children.Add(this.chartCanvas);

            this.Children.Add(frame);

            // NaN width and height with stretch alignment make the rectangle fill the frame; added
            // after the canvas, it is drawn over it.
            System.Windows.Shapes.Rectangle border = new System.Windows.Shapes.Rectangle();
            border.Width = double.NaN;
            border.Height = double.NaN;
            border.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            border.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            border.StrokeThickness = 2;
            border.Stroke = new SolidColorBrush(Colors.Gray);
            frame.Children.Add(border);

            if (this.xAxisCanvas != null)
            {
                this.xAxisCanvas.ChartCanvas = this.chartCanvas;
                Grid.SetColumn(this.xAxisCanvas, 1);
                Grid.SetRow(this.xAxisCanvas, 1);
                // The negative top margin pulls the x axis 8 px up over the bottom of the plot
                // row.
                this.xAxisCanvas.Margin = new Thickness(0, -8, 0, 0);
                this.Children.Add(this.xAxisCanvas);
                // Any axis change asks the canvas to reconsider all series.
                this.xAxisCanvas.Changed += (s, e) => this.chartCanvas.HintSeriesChanged();
            }

            if (this.yAxisCanvas != null)
            {
                this.yAxisCanvas.ChartCanvas = this.chartCanvas;
                Grid.SetColumn(this.yAxisCanvas, 0);
                Grid.SetRow(this.yAxisCanvas, 0);
                this.Children.Add(this.yAxisCanvas);
                this.yAxisCanvas.Changed += (s, e) => this.chartCanvas.HintSeriesChanged();
            }

            // The series field is initialised before this body runs, so the default empty
            // collection is observed from the start.
            series.CollectionChanged += OnSeriesChanged;
        }

        /// <summary>
        /// Keeps sample subscriptions in step with the series list: removed series are unhooked,
        /// added ones hooked, then the whole chart is hinted.
        /// </summary>
        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset event carries no OldItems; series cleared that way are unhooked on their
            // next sample change (see OnSamplesCollectionChanged).
            if (e.OldItems != null)
            {
                foreach (TSeries removedSeries in e.OldItems)
                {
                    removedSeries.Samples.CollectionChanged -= OnSamplesCollectionChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (TSeries addedSeries in e.NewItems)
                {
                    addedSeries.Samples.CollectionChanged += OnSamplesCollectionChanged;
                }
            }

            chartCanvas.HintSeriesChanged();
        }

        private void OnSamplesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Identifies the raising series by comparing its sample collection by reference; the
            // result is its position in the current list.
            int seriesIndex = -1;
            for (int i = 0; i < series.Count; i++)
            {
                TSeries candidate = series[i];
                if (candidate.Samples == (ObservableCollection<TData>)sender)
                {
                    seriesIndex = i;
                    break;
                }
            }

            // Samples of a series cleared from the chart are unhooked and redraw nothing.
            if (seriesIndex < 0)
            {
                ((ObservableCollection<TData>)sender).CollectionChanged -= OnSamplesCollectionChanged;
                return;
            }

            // Finds the first sample index the change touched: a Move from 5 to 2 has both indices
            // set, giving 2; an Add at 3 has old index -1, giving 3; a Remove at 4 has new index
            // -1, giving 4; a Reset has both -1, so -1 is passed on.
            int minimumIndex = 0;
            if (e.NewStartingIndex >= 0 && e.OldStartingIndex >= 0)
            {
                minimumIndex = Math.Min(e.NewStartingIndex, e.OldStartingIndex);
            }
            else if (e.NewStartingIndex >= 0)
            {
                minimumIndex = e.NewStartingIndex;
            }
            else
            {
                minimumIndex = e.OldStartingIndex;
            }

            // Passes the series position and first touched index, unlike the parameterless hint
            // used elsewhere.
            chartCanvas.HintSeriesChanged(seriesIndex, minimumIndex);
        }

        /// <summary>
        /// Replaced only through the Series setter, which moves all subscriptions to the new list.
        /// </summary>
        private ObservableCollection<TSeries> series = new ObservableCollection<TSeries>();
    }
}
