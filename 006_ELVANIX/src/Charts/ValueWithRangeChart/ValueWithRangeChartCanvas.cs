/*
 * Draws each series as a line through its samples, plus a filled band between each sample's upper
 * and lower Y value. Screen points are kept per series between renders. They are rebuilt when the
 * control size or the series count changes, or when a series' axis range moves; otherwise only
 * points for samples not yet cached are added. The HintSeriesChanged overrides drop all cached
 * points, or those from a changed sample onward, and then pass the hint to the base, which decides
 * whether the axes must be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Charts.ValueWithRangeChart;
using ELVANIX.Data.Series.ValueVsValueWithRange;
using ELVANIX.Data.Type;


namespace ELVANIX.Charts.ValueWithRangeChart
{
    public class ValueWithRangeChartCanvas<TXType, TXSpanType, TYType, TYSpanType> :
        ValueAxisCanvas<TXType, TXSpanType, TYType, TYSpanType,
            ValueWithRangeSeries<TXType, TXSpanType, TYType, TYSpanType>,
            ValueWithRangeData<TXType, TXSpanType, TYType, TYSpanType>,
            BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>,
            ValueWithRangeChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>
    {
        #region Variables
        
        /// <summary>
        /// Series count the cache arrays were sized for; it is 0, with null arrays, after a full
        /// series change.
        /// </summary>
        private int cachedNoSeries;
        /// <summary>
        /// Screen points per series; the fill loop keeps entry k as the point of sample
        /// cachedStartIndex + k.
        /// </summary>
        private List<Point>[] cachedPoints, cachedUpperPoints, cachedLowerPoints;
        private int[] cachedStartIndex, cachedEndIndex;

        /// <summary>
        /// Control size the cached points were computed for.
        /// </summary>
        private double chachedActualWidth, chachedActualHeight;
        /// <summary>
        /// Axis ranges the cached points of each series were computed for; a null entry means none
        /// yet.
        /// </summary>
        private IDataType<TXType, TXSpanType>[] xStart, xEnd;
        private IDataType<TYType, TYSpanType>[] yStart, yEnd;

        #endregion

        #region Methods

        internal override AxisScale<BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TXType, TXSpanType>, XAxisTick> CreateXScale(BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            return chart.CreateXScale();
        }

        internal override AxisScale<BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TYType, TYSpanType>, YAxisTick> CreateYScale(BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            return chart.CreateYScale();
        }
        
        protected override void OnRender(DrawingContext dc)
        {
            // Clips drawing to the control so that points placed past its edges are cut off; the
            // matching Pop comes before base.OnRender.
            dc.PushClip(new RectangleGeometry(new Rect(0, 0, ActualWidth, ActualHeight)));

            if (ActualWidth > 0 && ActualHeight > 0)
            {
                // Any change of size or series count throws the whole cache away, since every
                // stored point depends on the size. The new arrays hold nulls in xStart to yEnd,
                // so each series recomputes on this pass.
                if (chachedActualWidth != ActualWidth || chachedActualHeight != ActualHeight || 
                    cachedNoSeries != Chart.Series.Count)
                {
                    cachedNoSeries = Chart.Series.Count;
                    cachedPoints = new List<Point>[cachedNoSeries];
                    cachedUpperPoints = new List<Point>[cachedNoSeries];
                    cachedLowerPoints = new List<Point>[cachedNoSeries];
                    for (int count = 0; count < cachedNoSeries; count++)
                    {
                        cachedPoints[count] = new List<Point>();
                        cachedUpperPoints[count] = new List<Point>();
                        cachedLowerPoints[count] = new List<Point>();
                    } // for (int count = 0; count < cachedNoSeries; count++)
                    cachedStartIndex = new int[cachedNoSeries];
                    cachedEndIndex = new int[cachedNoSeries];

                    xStart = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                    xEnd = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                    yStart = new IDataType<TYType, TYSpanType>[cachedNoSeries];
                    yEnd = new IDataType<TYType, TYSpanType>[cachedNoSeries];

                    chachedActualWidth = ActualWidth;
                    chachedActualHeight = ActualHeight;
                }

                DrawBorder(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1));

                DrawGrid(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1));

                for (int count = 0; count < Chart.Series.Count; count++)
                {
                    // A series is drawn only when both scales have axis data with a minimum and a
                    // maximum for it.
                    if (XAxisScale.AxisData[count] != null && YAxisScale.AxisData[count] != null &&
                        XAxisScale.AxisData[count].ActualMinValue != null && XAxisScale.AxisData[count].ActualMaxValue != null &&
                        YAxisScale.AxisData[count].ActualMinValue != null && YAxisScale.AxisData[count].ActualMaxValue != null)
                    {
                        IDataType<TXType, TXSpanType> localXMin = XAxisScale.AxisData[count].ActualMinValue;
                        IDataType<TXType, TXSpanType> localXMax = XAxisScale.AxisData[count].ActualMaxValue;
                        IDataType<TYType, TYSpanType> localYMin = YAxisScale.AxisData[count].ActualMinValue;
                        IDataType<TYType, TYSpanType> localYMax = YAxisScale.AxisData[count].ActualMaxValue;

                        // If any of the four ends differs from the ones the cache was built for,
                        // every cached point of this series is stale and is dropped.
                        if (xStart[count] == null || !xStart[count].Equals(localXMin) ||
                            xEnd[count] == null || !xEnd[count].Equals(localXMax) ||
                            yStart[count] == null || !yStart[count].Equals(localYMin) ||
                            yEnd[count] == null || !yEnd[count].Equals(localYMax))
                        {
                            cachedPoints[count].Clear();
                            cachedUpperPoints[count].Clear();
                            cachedLowerPoints[count].Clear();

                            xStart[count] = localXMin;
                            xEnd[count] = localXMax;
                            yStart[count] = localYMin;
                            yEnd[count] = localYMax;
                        }

                        // The sample range is looked up again on every render and clamped to the
                        // sample list: a negative start becomes 0, and an end past the last sample
                        // becomes Count - 1.
                        cachedStartIndex[count] = Chart.Series[count].IndexBefore(localXMin);
                        cachedEndIndex[count] = Chart.Series[count].IndexAfter(localXMax);
                        if (cachedStartIndex[count] < 0)
                        {
                            cachedStartIndex[count] = 0;
                        } // if (cachedStartIndex[count] < 0)
                        if (cachedEndIndex[count] > Chart.Series[count].Samples.Count - 1)
                        {
                            cachedEndIndex[count] = Chart.Series[count].Samples.Count - 1;
                        } // if (cachedEndIndex[count] > Chart.Series[count].Samples.Count - 1)

                        // Resumes after the points already cached: with start index 10 and 50
                        // cached points, computing begins at sample 60 and runs through the end
                        // index.
                        for (int sampleCount = cachedPoints[count].Count + cachedStartIndex[count]; 
                            sampleCount < Chart.Series[count].Samples.Count && sampleCount <= cachedEndIndex[count];
                            sampleCount++)
                        {
                            IDataType<TXType, TXSpanType> localX = Chart.Series[count].Samples[sampleCount].X;
                            IDataType<TYType, TYSpanType> localY = Chart.Series[count].Samples[sampleCount].Y;
                            IDataType<TYType, TYSpanType> localYUpper = Chart.Series[count].Samples[sampleCount].YUpper;
                            IDataType<TYType, TYSpanType> localYLower = Chart.Series[count].Samples[sampleCount].YLower;

                            // Maps values to pixels: X runs left to right, and Y is flipped so
                            // that larger values sit higher. Example: with width 400, height 200,
                            // an X ratio of 0.5 and a Y ratio of 0.25, the point is (200, 150).
                            double xPos = ActualWidth * localX.GetRatio(localXMin, localXMax);
                            double yPos = ActualHeight - ActualHeight * localY.GetRatio(localYMin, localYMax);
                            double yUpperPos = ActualHeight - ActualHeight * localYUpper.GetRatio(localYMin, localYMax);
                            double yLowerPos = ActualHeight - ActualHeight * localYLower.GetRatio(localYMin, localYMax);

                            cachedPoints[count].Add(new Point(xPos, yPos));
                            cachedUpperPoints[count].Add(new Point(xPos, yUpperPos));
                            cachedLowerPoints[count].Add(new Point(xPos, yLowerPos));
                        }

                        // The data line is one open, unfilled figure through all cached points;
                        // with no cached points the figure is never begun and nothing is drawn.
                        StreamGeometry lineGeometry = new StreamGeometry();
                        using (StreamGeometryContext sgc = lineGeometry.Open())
                        {
                            for (int sampleCount = 0; sampleCount < cachedPoints[count].Count; sampleCount++)
                            {
                                if (sampleCount == 0)
                                {
                                    sgc.BeginFigure(cachedPoints[count][sampleCount], false, false);
                                }
                                else
                                {
                                    sgc.LineTo(cachedPoints[count][sampleCount], true, false);
                                }
                            } // for (int sampleCount = 0; sampleCount < cachedPoints[count].Count; sampleCount++)
                        } // using (StreamGeometryContext sgc = lineGeometry.Open())

                        {
                            StreamGeometry rangeGeometry = new StreamGeometry();

                            using (StreamGeometryContext sgc = rangeGeometry.Open())
                            {
                                for (int sampleCount = 0; sampleCount < cachedUpperPoints[count].Count; sampleCount++)
                                {
                                    if (sampleCount == 0)
                                    {
                                        // The band starts as a filled, closed figure that runs
                                        // along the upper points from left to right.
                                        sgc.BeginFigure(cachedUpperPoints[count][sampleCount], true, true);
                                    }
                                    else
                                    {
                                        sgc.LineTo(cachedUpperPoints[count][sampleCount], true, false);
                                    }
                                } // for (int sampleCount = 0; sampleCount < cachedUpperPoints[count].Count; sampleCount++)

                                // It then returns along the lower points from right to left, so
                                // the outline encloses the area between the two curves.
                                for (int sampleCount = cachedLowerPoints[count].Count - 1; sampleCount >= 0; sampleCount--)
                                {
                                    sgc.LineTo(cachedLowerPoints[count][sampleCount], true, false);
                                } // for (int sampleCount = cachedLowerPoints[count].Count - 1; sampleCount >= 0; sampleCount--)
                            } // using (StreamGeometryContext sgc = rangeGeometry.Open())

                            // Frozen geometries can no longer be changed, which lets WPF draw them
                            // without tracking changes.
                            lineGeometry.Freeze();
                            rangeGeometry.Freeze();

                            // The band is drawn after the line, so its fill lies over the line
                            // where they overlap.
                            dc.DrawGeometry(null, Chart.Series[count].Pen, lineGeometry);
                            dc.DrawGeometry(Chart.Series[count].RangeBrush, Chart.Series[count].RangePen, rangeGeometry);
                        }
                    } // if (axis data of this series is available)
                } // for (int count = 0; count < Chart.Series.Count; count++)
            } // if (ActualWidth > 0  && ActualHeight > 0)

            dc.Pop();

            base.OnRender(dc);
        } // protected override void OnRender(DrawingContext dc)

        /// <summary>
        /// Drops every cached point and resets the series count so the next render reallocates the
        /// cache. The base then re-reads the extents and rebuilds the axes.
        /// </summary>
        internal override void HintSeriesChanged()
        {
            cachedPoints = null;
            cachedUpperPoints = null;
            cachedLowerPoints = null;
            cachedNoSeries = 0;
            InvalidateVisual();

            base.HintSeriesChanged();
        } // internal override void HintSeriesChanged()
        internal override void HintSeriesChanged(int series, int index)
        {
            // After a full reset cachedNoSeries is 0, so trimming is skipped until a render has
            // rebuilt the arrays.
            if (series < cachedNoSeries)
            {
                // Keeps the points of samples before the changed index and drops the rest, which
                // the next render recomputes. Example: with start index 10 and 50 cached points, a
                // change to sample 40 gives firstIndex 30 and removeCount 20, leaving samples 10
                // to 39. A change before the start index gives firstIndex 0 and drops every cached
                // point.
                int firstIndex = index - cachedStartIndex[series];
                if (firstIndex < 0)
                {
                    firstIndex = 0;
                } // if (firstIndex < 0)

                int removeCount = cachedPoints[series].Count - firstIndex;
                if (removeCount > 0)
                {
                    cachedPoints[series].RemoveRange(firstIndex, removeCount);
                } // if (removeCount > 0)

                removeCount = cachedUpperPoints[series].Count - firstIndex;
                if (removeCount > 0)
                {
                    cachedUpperPoints[series].RemoveRange(firstIndex, removeCount);
                } // if (removeCount > 0)

                removeCount = cachedLowerPoints[series].Count - firstIndex;
                if (removeCount > 0)
                {
                    cachedLowerPoints[series].RemoveRange(firstIndex, removeCount);
                } // if (removeCount > 0)
            }

            InvalidateVisual();

            base.HintSeriesChanged(series, index);
        } // internal override void HintSeriesChanged(int series, int index)

        #endregion
    }
}
