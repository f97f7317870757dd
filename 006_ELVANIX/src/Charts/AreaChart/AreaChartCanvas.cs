/*
 * Draws each area-chart series as a filled polygon, mapping its samples to pixels through the X
 * and Y axis scales that the chart creates. OnRender keeps per-series caches of projected points,
 * together with the axis range they were projected against. It then projects only the samples past
 * the end of that cache, so appended data costs only the new points. The cache arrays are
 * reallocated when the canvas size or the series count changes. The parameterless
 * HintSeriesChanged zeroes the cached series count so the next render rebuilds them. The indexed
 * overload trims one series' cached points from the changed sample onward, so they are
 * reprojected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.ValueVsValue;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.AreaChart
{
    /// <summary>
    /// The series type must expose both X and Y sample axes, because OnRender reads X and Y from
    /// every sample and the series' actual X extent.
    /// </summary>
    public class AreaChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType> : ValueAxisCanvas<TXType, TXSpanType, TYType, TYSpanType, 
        TSeries, ValueData<TXType, TXSpanType, TYType, TYSpanType>, BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, AreaChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType>>
            where TSeries : SeriesBase<ValueData<TXType, TXSpanType, TYType, TYSpanType>>, ISampleXAxisSeries<IDataType<TXType, TXSpanType>>,
            ISampleYAxisSeries<IDataType<TYType, TYSpanType>>
    {
        /// <summary>
        /// Series count the cache arrays were sized for; a mismatch with Chart.Series.Count makes
        /// OnRender reallocate them all.
        /// </summary>
        private int cachedNoSeries;
        /// <summary>
        /// Per series, the pixel points already projected; list position k holds sample
        /// cachedStartIndex + k, in sample order.
        /// </summary>
        private List<Point>[] cachedPoints;
        /// <summary>
        /// First sample index projected for each series, recomputed every render from the visible x
        /// range.
        /// </summary>
        private int[] cachedStartIndex;
        /// <summary>
        /// Last sample index projected for each series, clamped to the last sample.
        /// </summary>
        private int[] cachedEndIndex;
        /// <summary>
        /// Canvas size the cached points were computed at; pixel positions scale with size, so a
        /// resize discards every cache.
        /// </summary>
        private double chachedActualWidth;
        private double chachedActualHeight;
        /// <summary>
        /// Per series, the axis range the cached points were projected against; any change clears
        /// that series' points.
        /// </summary>
        private IDataType<TXType, TXSpanType>[] xStart = null;
        private IDataType<TXType, TXSpanType>[] xEnd = null;
        private IDataType<TYType, TYSpanType>[] yStart = null;
        private IDataType<TYType, TYSpanType>[] yEnd = null;


        /// <summary>
        /// Delegates to the chart so that the concrete chart type decides which scale
        /// implementation is used.
        /// </summary>
        internal override AxisScale<BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TXType, TXSpanType>, XAxisTick> CreateXScale(BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            return chart.CreateXScale();
        }

        internal override AxisScale<BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TYType, TYSpanType>, YAxisTick> CreateYScale(BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            return chart.CreateYScale();
        }

        /// <summary>
        /// Order per frame: clip, validate caches, draw border and grid, then draw one filled area
        /// per series, so later series paint over earlier ones.
        /// </summary>
        protected override void OnRender(DrawingContext dc)
        {
            // Projected points can fall outside the canvas, for example a sample before the axis
            // start; the clip keeps fills inside. It is popped before base.OnRender.
            dc.PushClip(new RectangleGeometry(new Rect(0.0, 0.0, ActualWidth, ActualHeight)));
            if (ActualWidth > 0.0 && ActualHeight > 0.0)
            {
                // Reallocating discards all cached points, which is required because they were
                // computed for the old width and height.
                if (chachedActualWidth != ActualWidth || chachedActualHeight != ActualHeight || cachedNoSeries != Chart.Series.Count)
                {
                    cachedNoSeries = Chart.Series.Count;
                    cachedPoints = new List<Point>[cachedNoSeries];
                    for(int series = 0; series < cachedNoSeries; series++)
                    {
                        cachedPoints[series] = new List<Point>();
                    }
                    
                    cachedStartIndex = new int[cachedNoSeries];
                    cachedEndIndex = new int[cachedNoSeries];
                    xStart = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                    xEnd = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                    yStart = new IDataType<TYType, TYSpanType>[cachedNoSeries];
                    yEnd = new IDataType<TYType, TYSpanType>[cachedNoSeries];
                    chachedActualWidth = ActualWidth;
                    chachedActualHeight = ActualHeight;
                }

                // Border and grid are drawn first so that the series fills lie on top of them.
                DrawBorder(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1.0));
                DrawGrid(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1.0));

                for (int series = 0; series < Chart.Series.Count; series++)
                {
                    // A series is skipped when either scale has no usable range for it; the double
                    // y scale stores null when a series' spacing is not positive, for example min
                    // equal to max.
                    if (XAxisScale.AxisData[series] != null && 
                    YAxisScale.AxisData[series] != null &&
                    XAxisScale.AxisData[series].ActualMinValue != null &&
                    XAxisScale.AxisData[series].ActualMaxValue != null &&
                    YAxisScale.AxisData[series].ActualMinValue != null && 
                    YAxisScale.AxisData[series].ActualMaxValue != null)
                    {
                        StreamGeometry geometry = new StreamGeometry();
                        using (StreamGeometryContext sc = geometry.Open())
                        {

                            IDataType<TXType, TXSpanType> xAxisStart = XAxisScale.AxisData[series].ActualMinValue;
                            IDataType<TXType, TXSpanType> xAxisEnd = XAxisScale.AxisData[series].ActualMaxValue;
                            IDataType<TYType, TYSpanType> yAxisStart = YAxisScale.AxisData[series].ActualMinValue;
                            IDataType<TYType, TYSpanType> yAxisEnd = YAxisScale.AxisData[series].ActualMaxValue;

                            IDataType<TXType, TXSpanType> xSeriesStart = Chart.Series[series].ActualXMinimum;
                            IDataType<TXType, TXSpanType> xSeriesEnd = Chart.Series[series].ActualXMaximum;
                            // Horizontal pixel extent of the whole series, used for the baseline
                            // corners of the polygon.
                            double startX = ActualWidth * xSeriesStart.GetRatio(xAxisStart, xAxisEnd);
                            double endX = ActualWidth * xSeriesEnd.GetRatio(xAxisStart, xAxisEnd);
                            // The figure is filled and closed and starts on the bottom edge, so
                            // after the final LineTo it closes back along the baseline.
                            sc.BeginFigure(new Point(startX, ActualHeight), true, true);

                            // if this is a new x axis, then the cached data must be cleared.
                            if (xStart[series] == null || !xStart[series].Equals(xAxisStart) ||
                                xEnd[series] == null || !xEnd[series].Equals(xAxisEnd) ||
                                yStart[series] == null || !yStart[series].Equals(yAxisStart) ||
                                yEnd[series] == null || !yEnd[series].Equals(yAxisEnd))
                            {
                                // The old points were projected with the previous axis range, so
                                // they are dropped and the loop below reprojects from the start
                                // index.
                                cachedPoints[series].Clear();
                                xStart[series] = xAxisStart;
                                xEnd[series] = xAxisEnd;
                                yStart[series] = yAxisStart;
                                yEnd[series] = yAxisEnd;
                            }

                            // Calculate the range of points based on the visible area + 1 to compensate
                            // for partial display of the end points
                            IMonotonicX<IDataType<TXType, TXSpanType>> monotonicX =
                                Chart.Series[series] as IMonotonicX<IDataType<TXType, TXSpanType>>;
                            // For a series with monotonic X, only the samples bracketing the
                            // visible x range are projected; the results are clamped into
                            // 0..Count-1.
                            if (monotonicX != null)
                            {
                                cachedStartIndex[series] = monotonicX.IndexBefore(xAxisStart);
                                cachedEndIndex[series] = monotonicX.IndexAfter(xAxisEnd);
                                if (cachedStartIndex[series] < 0)
                                {
                                    cachedStartIndex[series] = 0;
                                }

                                if (cachedEndIndex[series] > Chart.Series[series].Samples.Count - 1)
                                {
                                    cachedEndIndex[series] = Chart.Series[series].Samples.Count - 1;
                                }
                            }

                            else
                            {
                                // Without monotonic X, every sample is projected.
                                cachedStartIndex[series] = 0;
                                cachedEndIndex[series] = Chart.Series[series].Samples.Count - 1;
                            }

                            // Projection resumes right after the cached points: with start index 5
                            // and 20 cached points, sample 25 is next. A series whose start index
                            // moved while the axis stayed equal keeps its old list.
                            int i = cachedPoints[series].Count + cachedStartIndex[series];
                            while (i < Chart.Series[series].Samples.Count && i <= cachedEndIndex[series])
                            {
                                IDataType<TXType, TXSpanType> xValue = Chart.Series[series].Samples[i].X;
                                IDataType<TYType, TYSpanType> yValue = Chart.Series[series].Samples[i].Y;

                                double x = ActualWidth * xValue.GetRatio(xAxisStart, xAxisEnd);
                                // Pixel y grows downward, so the ratio is flipped: with height 200
                                // and a ratio of 0.25, y = 200 - 50 = 150.
                                double y = ActualHeight - ActualHeight * yValue.GetRatio(yAxisStart, yAxisEnd);
                                cachedPoints[series].Add(new Point(x, y));
                                i++;
                            }

                            // All cached points are replayed into the geometry each frame; only
                            // their projection is cached.
                            for (int pointIndex = 0; pointIndex < cachedPoints[series].Count; pointIndex++)
                            {
                                sc.LineTo(cachedPoints[series][pointIndex], true, false);
                            }

                            // Drops to the baseline under the series' last X so that the closing
                            // edge runs along the bottom.
                            sc.LineTo(new Point(endX, ActualHeight), true, false);
                        }
                        geometry.Freeze();
                        dc.DrawGeometry(Chart.Series[series].Brush, Chart.Series[series].Pen, geometry);
                    }
                }
            }
            dc.Pop();
            base.OnRender(dc);
        }


        /// <summary>
        /// Drops all cached points and zeroes the count, so the next render reallocates and
        /// reprojects every series.
        /// </summary>
        internal override void  HintSeriesChanged()
        {
            cachedPoints = null;
            cachedNoSeries = 0;
            InvalidateVisual();
            base.HintSeriesChanged();
        }


        /// <summary>
        /// Removes the cached points from the changed sample onward so that OnRender reprojects
        /// them.
        /// </summary>
        internal override void HintSeriesChanged(int series, int index)
        {
            // Series at or beyond the cached count have no cache to trim.
            if (series < cachedNoSeries)
            {
                // With start index 10 and a change at sample 15, list positions 5 and up are
                // removed. A change before the start index clamps to 0 and clears the whole list.
                int removalIndex = index - cachedStartIndex[series];
                if (removalIndex < 0)
                {
                    removalIndex = 0;
                }
                int removalCount = (cachedPoints[series].Count - removalIndex);
                if (removalCount > 0)
                {
                    cachedPoints[series].RemoveRange(removalIndex, removalCount);
                }
            }
            InvalidateVisual();
            base.HintSeriesChanged(series, index);
        }
    }
}
