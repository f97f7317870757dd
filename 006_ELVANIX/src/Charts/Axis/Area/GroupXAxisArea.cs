/*
 * Draws the x-axis labels for charts whose series sit on a group x axis. It reads one tick list
 * per series from the canvas's X scale. It measures its height from the tallest label of any
 * series, but draws only the active series' labels. When a canvas is assigned, it subscribes to
 * the canvas's XInvalidate event so that new ticks trigger a re-measure and a redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Interface;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Series;

namespace ELVANIX.Charts.Axis.Area
{
    class GroupXAxisArea<TSeries, TData, TChart, TChartCanvas> : BaseAxis<TChartCanvas>
        where TSeries : SeriesBase<TData>, IGroupXAxisSeries
        where TData : INamedData
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>,
        IXAxisTickMarks<GroupXAxisScale<TSeries, TData, TChart, TChartCanvas>>
    {

        /// <summary>
        /// Assigning a canvas hooks XInvalidate; the hook is added on every set.
        /// </summary>
        internal override TChartCanvas ChartCanvas
        {
            get
            {
                return base.ChartCanvas;
            }
            set
            {
                base.ChartCanvas = value;
                ChartCanvas.XInvalidate += OnXAxisDataInvalidate;
            }
        }

        /// <summary>
        /// Label text and height may change with the data, so layout is redone as well as drawing.
        /// </summary>
        private void OnXAxisDataInvalidate(object sender, EventArgs e)
        {
            InvalidateMeasure();
            InvalidateVisual();
        }

        /// <summary>
        /// Height is the tallest label across all series, not only the active one, so switching
        /// series does not change the height. The extra 10 px matches the top offset used in
        /// OnRender. Width 0 leaves the width to the layout.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            List<List<XAxisTick>> ticks =  ChartCanvas.XAxisScale.TickMarks;
            double height = 0.0;
            for(int series = 0; series < ticks.Count; series++)
            {
                for (int i = 0; i < ticks[series].Count; i++)
                {
                    height = Math.Max(height, ticks[series][i].FormattedText.Height);
                }
            }
            return new Size(0.0, height + 10.0);
        }

        /// <summary>
        /// Labels are drawn left-aligned at each tick's location, 10 px below the top.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            List<List<XAxisTick>> ticks =  ChartCanvas.XAxisScale.TickMarks;
            for(int series = 0; series < ticks.Count; series++)
            {
                if (series == ChartCanvas.Chart.ActiveSeries)
                {
                    for (int i = 0; i < ticks[series].Count; i++)
                    {
                        Point pt = new Point(ticks[series][i].Location, 10.0);
                        drawingContext.DrawText(ticks[series][i].FormattedText, pt);
                    }
                }
            }
            base.OnRender(drawingContext);
        }
    }
}
