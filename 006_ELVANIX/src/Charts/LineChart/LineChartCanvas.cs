/*
 * Draws each series of a line chart as a polyline. Each render rebuilds the per-series caches and
 * checks that both axis scales have bounds for the series. It then maps the samples into canvas
 * coordinates by their ratio within those bounds and strokes them with the series pen. The point
 * lists are filled onward from what is already cached, and the two HintSeriesChanged overloads
 * trim or drop them so that changed samples get recomputed.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Series.ValueVsValue;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts.LineChart
{
    public class LineChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType> :
        ValueAxisCanvas<TXType, TXSpanType, TYType, TYSpanType, TSeries, ValueData<TXType, TXSpanType, TYType, TYSpanType>,
            BaseLineChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>,
            LineChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType>>
        where TSeries : SeriesBase<ValueData<TXType, TXSpanType, TYType, TYSpanType>>,
            ISampleXAxisSeries<IDataType<TXType, TXSpanType>>, ISampleYAxisSeries<IDataType<TYType, TYSpanType>>
    {
        private int cachedNoSeries;
        /// <summary>
        /// Holds the canvas points of each series; entry i is the sample at cachedStartIndex + i,
        /// so each list covers the start of the visible sample range.
        /// </summary>
        private List<Point>[] cachedPoints;
        /// <summary>
        /// Holds the first sample index drawn for each series, with cachedEndIndex holding the
        /// last.
        /// </summary>
        private int[] cachedStartIndex;
        private int[] cachedEndIndex;
        private double chachedActualWidth;
        private double chachedActualHeight;
        /// <summary>
        /// Holds the axis bounds that each series' cached points were computed against; a change in
        /// any of them discards that series' points.
        /// </summary>
        private IDataType<TXType, TXSpanType>[] xStart;
        private IDataType<TXType, TXSpanType>[] xEnd;
        private IDataType<TYType, TYSpanType>[] yStart;
        private IDataType<TYType, TYSpanType>[] yEnd;

        internal override AxisScale<BaseLineChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>,
            ValueAxisData<TXType, TXSpanType>, XAxisTick> CreateXScale(
                BaseLineChart<TSeries, TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            return chart.CreateXScale();
        }

        internal override AxisScale<BaseLineChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>,
            ValueAxisData<TYType, TYSpanType>,
            YAxisTick> CreateYScale(
                BaseLineChart<TSeries, TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            return chart.CreateYScale();
        }

        protected override void OnRender(DrawingContext dc)
        {
            // The clip keeps segments that run to samples outside the axis range from drawing past
            // the edges; no Pop follows, so base.OnRender also draws under this clip.
            dc.PushClip(new RectangleGeometry(new Rect(0, 0, ActualWidth, ActualHeight)));

            if ((ActualWidth > 0) && (ActualHeight > 0))
            {
                cachedNoSeries = Chart.Series.Count;
                cachedPoints = new List<Point>[cachedNoSeries];

                for (int i = 0; i < cachedNoSeries; i++)
                {
                    cachedPoints[i] = new List<Point>();
                }
                cachedStartIndex = new int[cachedNoSeries];
                cachedEndIndex = new int[cachedNoSeries];
                xStart = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                xEnd = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                yStart = new IDataType<TYType, TYSpanType>[cachedNoSeries];
                yEnd = new IDataType<TYType, TYSpanType>[cachedNoSeries];

                chachedActualWidth = ActualWidth;
                chachedActualHeight = ActualHeight;

                DrawBorder(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1));
                DrawGrid(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1));

                for (int k = 0; k < Chart.Series.Count; k++)
                {

                    // A series is drawn only when both scales produced data with both bounds,
                    // since the scales store null for a series without a usable range.
                    if (XAxisScale.AxisData[k] != null &&
                        YAxisScale.AxisData[k] != null &&
                        XAxisScale.AxisData[k].ActualMinValue != null &&
                        XAxisScale.AxisData[k].ActualMaxValue != null &&
                        YAxisScale.AxisData[k].ActualMinValue != null &&
                        YAxisScale.AxisData[k].ActualMaxValue != null)
                    {
                        IDataType<TXType, TXSpanType> xStart = XAxisScale.AxisData[k].ActualMinValue;
                        IDataType<TXType, TXSpanType> xEnd = XAxisScale.AxisData[k].ActualMaxValue;
                        IDataType<TYType, TYSpanType> yStart = YAxisScale.AxisData[k].ActualMinValue;
                        IDataType<TYType, TYSpanType> yEnd = YAxisScale.AxisData[k].ActualMaxValue;

                        if (this.xStart[k] == null ||
                            !this.xStart[k].Equals(xStart) ||
                            this.xEnd[k] == null ||
                            !this.xEnd[k].Equals(xEnd) ||
                            this.yStart[k] == null ||
                            !this.yStart[k].Equals(yStart) ||
                            this.yEnd[k] == null ||
                            !this.yEnd[k].Equals(yEnd))
                        {
                            cachedPoints[k].Clear();
                            this.xStart[k] = xStart;
                            this.xEnd[k] = xEnd;
                            this.yStart[k] = yStart;
                            this.yEnd[k] = yEnd;
                        }

                        // For a series with monotonic x, only the samples from just before the x
                        // minimum to just after the x maximum are mapped. Lines still reach the
                        // edges while samples off screen are skipped, and the indices are clamped
                        // into 0 to Count-1.
                        if (Chart.Series[k] is IMonotonicX<IDataType<TXType, TXSpanType>>)
                        {
                            IMonotonicX<IDataType<TXType, TXSpanType>> monotonicXSeries =
                                Chart.Series[k] as IMonotonicX<IDataType<TXType, TXSpanType>>;

                            this.cachedStartIndex[k] = monotonicXSeries.IndexBefore(xStart);
                            this.cachedEndIndex[k] = monotonicXSeries.IndexAfter(xEnd);

                            if (this.cachedStartIndex[k] < 0)
                            {
                                this.cachedStartIndex[k] = 0;
                            }

                            if (this.cachedEndIndex[k] > Chart.Series[k].Samples.Count - 1)
                            {
                                this.cachedEndIndex[k] = Chart.Series[k].Samples.Count - 1;
                            }
                        }
                        else
                        {
                            this.cachedStartIndex[k] = 0;
                            this.cachedEndIndex[k] = Chart.Series[k].Samples.Count - 1;
                        }

                        // Resumes after the points already cached, so appended samples cost only
                        // their own mapping; the check against Count guards against a shorter
                        // series.
                        for (int i = cachedPoints[k].Count + cachedStartIndex[k];
                            i < Chart.Series[k].Samples.Count && i <= this.cachedEndIndex[k]; i++)
                        {
                            IDataType<TXType, TXSpanType> x = Chart.Series[k].Samples[i].X;
                            IDataType<TYType, TYSpanType> y = Chart.Series[k].Samples[i].Y;

                            double xPos = ActualWidth * x.GetRatio(xStart, xEnd);
                            // Canvas y grows downward, so the ratio is flipped; a height of 200
                            // and a ratio of 0.25 give y 150.
                            double yPos = ActualHeight - (ActualHeight * y.GetRatio(yStart, yEnd));

                            cachedPoints[k].Add(new Point(xPos, yPos));
                        }

                        StreamGeometry geo = new StreamGeometry();
                        using (StreamGeometryContext context = geo.Open())
                        {
                            for (int i = 0; i < cachedPoints[k].Count; i++)
                            {
                                if (i == 0)
                                {
                                    // The figure is open and unfilled, and every segment is
                                    // stroked without smooth joins.
                                    context.BeginFigure(cachedPoints[k][i], false, false);
                                }
                                else
                                {
                                    context.LineTo(cachedPoints[k][i], true, false);
                                }
                            }
                        }

                        // Freezing makes the geometry immutable before it is handed to the drawing
                        // context.
                        geo.Freeze();

                        dc.DrawGeometry(null, Chart.Series[k].Pen, geo);
                    }
                }
            }

            base.OnRender(dc);
        }

        internal override void HintSeriesChanged()
        {
            // Dropping the cache and the count makes the per-series overload skip trimming until
            // the next render rebuilds everything.
            cachedPoints = null;
            cachedNoSeries = 0;
            InvalidateVisual();
            base.HintSeriesChanged();
        }

        internal override void HintSeriesChanged(int series, int index)
        {
            // A series at or beyond the count seen at the last render has no cache to trim.
            if (series < cachedNoSeries)
            {
                // Converts the changed sample index into a position in the point list, then drops
                // that point and every one after it. For example, start 10 and index 15 remove the
                // points from 5 on; an index before the start clears the whole list.
                int startIndex = System.Math.Max(0, index - cachedStartIndex[series]);
                int count = cachedPoints[series].Count - startIndex;
                if (count > 0)
                {
                    cachedPoints[series].RemoveRange(startIndex, count);
                }
            }
            InvalidateVisual();
            base.HintSeriesChanged(series, index);
        }
    }
}
