/*
 * The base canvas for charts with a group x axis and a value y axis. Init creates the group x
 * scale, asks the subclass for the y scale, and then runs the base setup. Every series change,
 * partial series change and resize invalidates both scales and raises the XInvalidate and
 * YInvalidate events before it goes on to the base handling. Drawing helpers let subclasses paint
 * the frame and the horizontal grid of the active series.
 */
#region

using System;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Interface;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts
{
    public abstract class GroupAxisCanvas
        <TYType, TYSpanType,
            TSeries, TData, TChart, TChartCanvas> : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>,
            IXAxisTickMarks<GroupXAxisScale<TSeries, TData, TChart, TChartCanvas>>,
            IYAxisTickMarks<AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick>>
        where TSeries : SeriesBase<TData>, IGroupXAxisSeries, ISampleYAxisSeries<IDataType<TYType, TYSpanType>>
            where TData : INamedData
            where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
            where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>

    {
        /// <summary>
        /// Subscribers, such as axis areas, hear from these events after both scales have been
        /// invalidated.
        /// </summary>
        public event EventHandler YInvalidate
        {
            add { yInvalidate += value; }
            remove { yInvalidate -= value; }
        }

        private event EventHandler yInvalidate;

        public event EventHandler XInvalidate
        {
            add { xInvalidate += value; }
            remove { xInvalidate -= value; }
        }

        private event EventHandler xInvalidate;

        /// <summary>
        /// Both scales stay null until Init runs, so any hint or resize that comes before Init
        /// would reach InvalidateAxes with no scales.
        /// </summary>
        private GroupXAxisScale<TSeries, TData, TChart, TChartCanvas> xAxisScale;
        private AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick> yAxisScale;

        /// <summary>
        /// The subclass supplies the y scale, which sets the value type of the axis.
        /// </summary>
        internal abstract AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick> CreateYScale(TChart chart);

        protected GroupAxisCanvas()
        {
        }

        public GroupXAxisScale<TSeries, TData, TChart, TChartCanvas> XAxisScale
        {
            get { return xAxisScale; }
        }

        public AxisScale<TChart, ValueAxisData<TYType, TYSpanType>, YAxisTick> YAxisScale
        {
            get { return yAxisScale; }
        }

        /// <summary>
        /// The x scale is built and bound before the y scale is created, and both exist before the
        /// base Init runs.
        /// </summary>
        internal override void Init(TChart chart)
        {
            xAxisScale = new GroupXAxisScale<TSeries, TData, TChart, TChartCanvas>();
            xAxisScale.Init(chart);
            yAxisScale = CreateYScale(chart);
            base.Init(chart);
        }

        /// <summary>
        /// The axes are invalidated first, so the base handling and any redraw see stale ranges
        /// already marked.
        /// </summary>
        internal override void HintSeriesChanged()
        {
            InvalidateAxes();
            base.HintSeriesChanged();
        }

        internal override void HintSeriesChanged(Int32 series, Int32 index)
        {
            InvalidateAxes();
            base.HintSeriesChanged(series, index);
        }

        /// <summary>
        /// A new size changes tick locations, so the axes are invalidated before the base resize
        /// handling.
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            InvalidateAxes();
            base.OnRenderSizeChanged(sizeInfo);
        }

        protected void InvalidateData()
        {
            InvalidateAxes();
            InvalidateVisual();
        }

        /// <summary>
        /// The scales are invalidated before the events fire, so handlers that read the scales get
        /// recomputed data.
        /// </summary>
        protected virtual void InvalidateAxes()
        {
            xAxisScale.InvalidateAxis();
            yAxisScale.InvalidateAxis();
            if (xInvalidate != null)
            {
                xInvalidate(this, new EventArgs());
            }
            if (yInvalidate != null)
            {
                yInvalidate(this, new EventArgs());
            }
        }

        protected void DrawBorder(DrawingContext dc, Pen pen)
        {
            RectangleGeometry border = new RectangleGeometry();
            border.Rect = new Rect(0, 0, ActualWidth, ActualHeight);
            dc.DrawGeometry(null, pen, border);
        }

        /// <summary>
        /// Only horizontal lines are drawn here; the group x axis adds no vertical grid.
        /// </summary>
        protected void DrawGrid(DrawingContext dc, Pen pen)
        {
            DrawYGrid(dc, pen);
        }

        private void DrawYGrid(DrawingContext dc, Pen pen)
        {
            for (Int32 i = 0; i < YAxisScale.TickMarks.Count; i++)
            {
                // Only the tick list at the active series index is drawn, and a null list is
                // skipped.
                if (i == Chart.ActiveSeries && YAxisScale.TickMarks[i] != null)
                {
                    // The first and last ticks are skipped because the border covers the edges.
                    // For example, five ticks give lines at ticks 1, 2 and 3, and two ticks give
                    // none.
                    for (Int32 j = 1; j < YAxisScale.TickMarks[i].Count - 1; j++)
                    {
                        Point p = new Point(0, YAxisScale.TickMarks[i][j].Location);
                        Point p2 = new Point(ActualWidth, YAxisScale.TickMarks[i][j].Location);
                        dc.DrawLine(pen, p, p2);
                    }
                }
            }
        }
    }
}
