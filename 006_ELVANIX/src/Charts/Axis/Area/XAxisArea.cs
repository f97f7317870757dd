/*
 * Draws the x-axis labels for charts whose series sit on a value x axis. It reads the per-series
 * tick lists from the canvas's X scale. It sizes itself to the tallest label of any series and
 * draws only the active series' labels, centred on their tick positions. Null tick lists are
 * skipped in both passes, and null ticks are skipped when measuring. The canvas's XInvalidate
 * event triggers a re-measure and a redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Interface;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;
using ELVANIX.Data.Series;

namespace ELVANIX.Charts.Axis.Area
{
    class XAxisArea<TValueType, TSpanType, TSeries, TData, TChart, TChartCanvas> : BaseAxis<TChartCanvas>
        where TSeries : SeriesBase<TData>, ISampleXAxisSeries<IDataType<TValueType, TSpanType>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>,
        IXAxisTickMarks<AxisScale<TChart, ELVANIX.Charts.Axis.Data.ValueAxisData<TValueType, TSpanType>, ELVANIX.Charts.Axis.Ticks.XAxisTick>>
    {

        /// <summary>
        /// Setting the canvas subscribes to its XInvalidate event so that axis changes reach this
        /// element.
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
        /// The tick label height can change, so measure is invalidated as well as the visual.
        /// </summary>
        private void OnXAxisDataInvalidate(object sender, EventArgs e)
        {
            InvalidateMeasure();
            InvalidateVisual();
        }

        /// <summary>
        /// Returns zero width and the tallest label height plus 10 px, the same top gap OnRender
        /// leaves.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            List<List<XAxisTick>> ticks =  ChartCanvas.XAxisScale.TickMarks;
            double height = 0.0;
            for (int series = 0; series < ticks.Count; series++)
            {
                // A series can have a null tick list; it is skipped rather than treated as empty.
                if (ticks[series] != null)
                {
                    foreach (XAxisTick tick in ticks[series])
                    {
                        if (tick != null)
                        {
                            height = Math.Max(height, tick.FormattedText.Height);
                        }
                    }
                }
            }
            return new Size(0.0, height + 10.0);
        }

        /// <summary>
        /// Only the series at Chart.ActiveSeries is drawn, one label per tick.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            List<List<XAxisTick>> ticks =  ChartCanvas.XAxisScale.TickMarks;
            for (int series = 0; series < ticks.Count; series++)
            {
                if (series == ChartCanvas.Chart.ActiveSeries && ticks[series] != null)
                {
                    foreach (XAxisTick tick in ticks[series])
                    {
                        // The label is centred on the tick: a tick at 120 px with a 30 px wide
                        // label is drawn from x = 105.
                        Point pt = new Point(tick.Location - tick.FormattedText.Width / 2, 10.0);
                        drawingContext.DrawText(tick.FormattedText, pt);
                    }
                }
            }
            base.OnRender(drawingContext);
        }
    }
}
