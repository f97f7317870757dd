/*
 * Chart surface with a value X axis and a value Y axis. It owns one scale per axis, created
 * through the abstract CreateXScale and CreateYScale during Init. It also keeps the actual minimum
 * and maximum of each series so it can tell whether a data change moves the axis ranges. When the
 * ranges may differ, or the size changes, InvalidateAxes marks both scales stale and raises
 * YInvalidate and XInvalidate so the axis label controls re-measure. Subclasses draw the data and
 * use DrawBorder and DrawGrid, which read the tick locations of the active series.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Data.Series;
using ELVANIX.Charts.Axis.Interface;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;
using System.Windows;


namespace ELVANIX.Charts
{
    public abstract class ValueAxisCanvas<TXType, TXSpanType, TYType, TYSpanType, TSeries, TData, TChart, TChartCanvas> : 
        BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>, 
        IXAxisTickMarks<AxisScale<TChart, ValueAxisData<TXType, TXSpanType>, XAxisTick>>,
        IYAxisTickMarks<AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick>>
        where TSeries : SeriesBase<TData>, ISampleXAxisSeries<IDataType<TXType, TXSpanType>>, ISampleYAxisSeries<IDataType<TYType, TYSpanType>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        #region Variables

        /// <summary>
        /// Null until Init runs; InvalidateAxes and the grid methods need both scales set.
        /// </summary>
        private AxisScale<TChart, ValueAxisData<TXType, TXSpanType>, XAxisTick> xAxisScale = null;
        private AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick> yAxisScale = null;

        public event EventHandler XInvalidate;
        public event EventHandler YInvalidate;

        /// <summary>
        /// Per-series extents, indexed like Chart.Series, filled by CacheMinMax and compared in
        /// HintSeriesChanged(series, index).
        /// </summary>
        private List<IDataType<TXType, TXSpanType>> cachedXMin = new List<IDataType<TXType, TXSpanType>>(), cachedXMax = new List<IDataType<TXType, TXSpanType>>();
        private List<IDataType<TYType, TYSpanType>> cachedYMin = new List<IDataType<TYType, TYSpanType>>(), cachedYMax = new List<IDataType<TYType, TYSpanType>>();

        #endregion

        #region Properties

        public AxisScale<TChart, ValueAxisData<TXType, TXSpanType>, XAxisTick> XAxisScale
        {
            get { return xAxisScale; }
        } // public XAxisScale

        public AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick> YAxisScale
        {
            get { return yAxisScale; }
        } // public YAxisScale

        #endregion

        #region Methods

        #region Constructor

        protected ValueAxisCanvas()
            : base()
        {
        } // protected ValueAxisCanvas()

        #endregion

        internal abstract AxisScale<TChart, ValueAxisData<TXType, TXSpanType>, XAxisTick> CreateXScale(TChart chart);

        internal abstract AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick> CreateYScale(TChart chart);

        /// <summary>
        /// The scales are created from the chart argument before base.Init stores it. On the first
        /// call CreateXScale and CreateYScale must therefore use the parameter, because the Chart
        /// property is still unset.
        /// </summary>
        internal override void Init(TChart chart)
        {
            xAxisScale = CreateXScale(chart);
            yAxisScale = CreateYScale(chart);

            base.Init(chart);
        } // internal override void Init(TChart chart)

        /// <summary>
        /// Rebuilds all four lists from scratch so each position matches the series index. A null
        /// entry is always treated as changed by the comparison in HintSeriesChanged(series,
        /// index).
        /// </summary>
        private void CacheMinMax()
        {
            cachedXMin.Clear();
            cachedXMax.Clear();
            cachedYMin.Clear();
            cachedYMax.Clear();

            for (int count = 0; count < Chart.Series.Count; count++)
            {
                cachedXMin.Add(Chart.Series[count].ActualXMinimum);
                cachedXMax.Add(Chart.Series[count].ActualXMaximum);
                cachedYMin.Add(Chart.Series[count].ActualYMinimum);
                cachedYMax.Add(Chart.Series[count].ActualYMaximum);
            }
        }

        /// <summary>
        /// After a change to the series as a whole, the extents are re-read and the axes are
        /// rebuilt unconditionally.
        /// </summary>
        internal override void HintSeriesChanged()
        {
            CacheMinMax();
            InvalidateAxes();

            base.HintSeriesChanged();
        } // internal override void HintSeriesChanged()
        /// <summary>
        /// Rebuilds the axes only if some series' actual X or Y minimum or maximum differs from the
        /// cached one, so a changed sample inside the current extents leaves the scales as they
        /// are. Example: with a cached Y range of 0 to 10, a sample changing from 4 to 12 raises
        /// the Y maximum to 12, so the extents are re-cached and both axes are invalidated.
        /// </summary>
        internal override void HintSeriesChanged(int series, int index)
        {
            bool changed = false;

            for (int count = 0; count < Chart.Series.Count; count++)
            {
                if (cachedXMin[count] == null || !cachedXMin[count].Equals(Chart.Series[count].ActualXMinimum) ||
                    cachedXMax[count] == null || !cachedXMax[count].Equals(Chart.Series[count].ActualXMaximum) ||
                    cachedYMin[count] == null || !cachedYMin[count].Equals(Chart.Series[count].ActualYMinimum) ||
                    cachedYMax[count] == null || !cachedYMax[count].Equals(Chart.Series[count].ActualYMaximum))
                {
                    // Re-caching inside the loop refreshes every series at once, so later
                    // iterations compare against the new values and find no difference.
                    CacheMinMax();
                    changed = true;
                }
            }

            if (changed)
            {
                InvalidateAxes();
            }

            base.HintSeriesChanged(series, index);
        } // internal override void HintSeriesChanged(int series, int index)

        /// <summary>
        /// After a resize both scales rebuild on their next read, and the axis label controls are
        /// told to re-measure.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            InvalidateAxes();

            base.OnRenderSizeChanged(sizeInfo);
        } // protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)

        /// <summary>
        /// Only marks the scales dirty; the work happens on the next read of AxisData or TickMarks.
        /// Y listeners are notified before X listeners.
        /// </summary>
        protected void InvalidateAxes()
        {
            XAxisScale.InvalidateAxis();
            YAxisScale.InvalidateAxis();

            if (YInvalidate != null)
            {
                YInvalidate(this, new EventArgs());
            } // if
            if (XInvalidate != null)
            {
                XInvalidate(this, new EventArgs());
            } // if
        } // protected void InvalidateAxes()

        /// <summary>
        /// Outlines the whole control with the pen and no fill.
        /// </summary>
        protected void DrawBorder(DrawingContext dc, Pen pen)
        {
            RectangleGeometry axisBorderRect = new RectangleGeometry();
            axisBorderRect.Rect = new Rect(0, 0, ActualWidth, ActualHeight);

            dc.DrawGeometry(null, pen, axisBorderRect);
        }

        protected void DrawGrid(DrawingContext dc, Pen pen)
        {
            DrawYGrid(dc, pen);

            DrawXGrid(dc, pen);
        } // protected void DrawGrid(DrawingContext dc, Pen pen)

        /// <summary>
        /// Draws a horizontal line across the full width at each Y tick location of the active
        /// series; ticks of the other series are skipped.
        /// </summary>
        private void DrawYGrid(DrawingContext dc, Pen pen)
        {
            for (int series = 0; series < YAxisScale.TickMarks.Count; series++)
            {
                if (series == Chart.ActiveSeries && YAxisScale.TickMarks[series] != null)
                {
                    for (int count = 0; count < YAxisScale.TickMarks[series].Count; count++)
                    {
                        Point startPoint = new Point(0, YAxisScale.TickMarks[series][count].Location);
                        Point endPoint = new Point(ActualWidth, YAxisScale.TickMarks[series][count].Location);

                        dc.DrawLine(pen, startPoint, endPoint);
                    } // for (int count = 0; count < YAxisScale.TickMarks[series].Count; count++)
                } // if (series == Chart.ActiveSeries)
            } // for (int series = 0; series < YAxisScale.TickMarks.Count; series++)
        } // private void DrawYGrid(DrawingContext dc, Pen pen)

        /// <summary>
        /// Draws a vertical line across the full height at each X tick location of the active
        /// series.
        /// </summary>
        private void DrawXGrid(DrawingContext dc, Pen pen)
        {
            for (int series = 0; series < XAxisScale.TickMarks.Count; series++)
            {
                if (series == Chart.ActiveSeries && XAxisScale.TickMarks[series] != null)
                {
                    for (int count = 0; count < XAxisScale.TickMarks[series].Count; count++)
                    {
                        Point startPoint = new Point(XAxisScale.TickMarks[series][count].Location, 0);
                        Point endPoint = new Point(XAxisScale.TickMarks[series][count].Location, ActualHeight);

                        dc.DrawLine(pen, startPoint, endPoint);
                    } // for (int count = 0; count < XAxisScale.TickMarks[series].Count; count++)
                } // if (series == Chart.ActiveSeries)
            } // for (int series = 0; series < XAxisScale.TickMarks.Count; series++)
        } // private void DrawXGrid(DrawingContext dc, Pen pen)                

        #endregion
    }
}
