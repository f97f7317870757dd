/*
 * Draws the Y axis labels beside a chart canvas, taking its tick lists from the canvas's Y axis
 * scale. Assigning ChartCanvas subscribes to the canvas's YInvalidate event, which the canvas
 * raises whenever it marks its axes stale. The handler then asks WPF for a new measure and render
 * pass. Measuring sizes the control to the widest label. Rendering places the labels of the active
 * series only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Interface;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.Axis.Area
{
    class YAxisArea<TValueType, TSpanType, TSeries, TData, TChart, TChartCanvas> : BaseAxis<TChartCanvas>
        where TSeries : SeriesBase<TData>, ISampleYAxisSeries<IDataType<TValueType, TSpanType>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>, IYAxisTickMarks<AxisScale<TChart, Data.ValueAxisData<TValueType, TSpanType>, YAxisTick>>
    {
        #region Properties

        internal override TChartCanvas ChartCanvas
        {
            get { return base.ChartCanvas; }
            set
            {
                base.ChartCanvas = value;
                // The canvas's data and size changes reach this control's layout only through this
                // subscription.
                base.ChartCanvas.YInvalidate += new EventHandler(OnYAxisDataInvalidate);
            }
        } // internal override TChartCanvas ChartCanvas

        #endregion

        #region Methods

        private void OnYAxisDataInvalidate(object sender, EventArgs e)
        {
            InvalidateMeasure();
            InvalidateVisual();
        } // private void OnYAxisDataInvalidate(object sender, EventArgs e)

        /// <summary>
        /// The width is the widest label in the tick lists of every series, not only the active
        /// one, plus a 10 pixel margin, so it does not change when the active series changes. A
        /// height of 0 leaves the vertical size to the layout. Example: labels 32 and 45 wide give
        /// a width of 55.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            List<List<YAxisTick>> tickMarks = ChartCanvas.YAxisScale.TickMarks;

            double maxWidth = 0;
            for (int count = 0; count < tickMarks.Count; count++)
            {
                // Series without tick marks hold a null list and are skipped.
                if (tickMarks[count] != null)
                {
                    foreach (YAxisTick axisTick in tickMarks[count])
                    {
                        maxWidth = Math.Max(maxWidth, axisTick.FormattedText.Width);
                    } // foreach (YAxisTick axisTick in tickMarks[count])
                }
            } // for (int count = 0; count < tickMarks.Count; count++)

            return new Size(maxWidth + 10, 0);
        } // protected override Size MeasureOverride(Size constraint)

        protected override void OnRender(DrawingContext drawingContext)
        {
            List<List<YAxisTick>> tickMarks = ChartCanvas.YAxisScale.TickMarks;
            for (int count = 0; count < tickMarks.Count; count++)
            {
                if (count == ChartCanvas.Chart.ActiveSeries && tickMarks[count] != null)
                {
                    foreach (YAxisTick axisTick in tickMarks[count])
                    {
                        // Centres each label vertically on its tick: a label 12 high at location
                        // 100 is drawn from y 94.
                        Point textPos = new Point(0, axisTick.Location - axisTick.FormattedText.Height / 2);
                        drawingContext.DrawText(axisTick.FormattedText, textPos);
                    } // foreach (YAxisTick axisTick in tickMarks[count])
                } // if (count == ChartCanvas.Chart.ActiveSeries)
            } // for (int count = 0; count < tickMarks.Count; count++)

            base.OnRender(drawingContext);
        } // protected override void OnRender(DrawingContext drawingContext)

        #endregion
    }
}
