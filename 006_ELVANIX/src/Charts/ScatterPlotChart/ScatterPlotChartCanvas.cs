/*
 * Draws scatter series as small crosses and caches the work between renders. Samples are turned
 * into screen points and grouped into frozen geometries of binSize points each. A later render
 * redraws the cached batches and only builds points for samples beyond them. The caches are
 * rebuilt when the size, the series count or an axis range changes. HintSeriesChanged with no
 * arguments drops every cache. The indexed overload drops only the cache from the changed sample
 * onward, so adding samples at the end costs little.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Series.ValueVsValue;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts.ScatterPlotChart
{
    public class
        ScatterPlotChartCanvas
            <TXType, TXSpanType, TYType, TYSpanType> :
            ValueAxisCanvas
                <TXType, TXSpanType, TYType, TYSpanType,
                    ValueSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueData<TXType, TXSpanType, TYType, TYSpanType>,
                    BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>,
                    ScatterPlotChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>
    {
        /// <summary>
        /// This is the number of samples in each cached geometry batch. Batch b covers cached
        /// points b*200 to b*200+199.
        /// </summary>
        private const Int32 binSize = 200;

        /// <summary>
        /// These fields hold the per-series caches, indexed by series. They are reallocated
        /// together whenever the size or the series count changes, or after cachedPoints is set to
        /// null.
        /// </summary>
        private Int32 cachedNoSeries;
        private List<System.Windows.Point>[] cachedPoints;
        private List<Geometry>[] cachedGeometry;
        private Int32[] cachedStartIndex;
        private Int32[] cachedEndIndex;
        private Double chachedActualWidth;
        private Double chachedActualHeight;

        /// <summary>
        /// These hold the axis range each series' cache was built for. A mismatch with the current
        /// range clears that series' cache.
        /// </summary>
        IDataType<TXType, TXSpanType>[] xStart;
        IDataType<TXType, TXSpanType>[] xEnd;
        IDataType<TYType, TYSpanType>[] yStart;
        IDataType<TYType, TYSpanType>[] yEnd;

        internal override AxisScale
                <BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>,
                    ValueAxisData<TXType, TXSpanType>,
                    XAxisTick>
            CreateXScale(BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            // This forwards to the chart, so the concrete chart type decides the x value type.
            return chart.CreateXScale();
        }

        internal override AxisScale
            <BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>,
                ValueAxisData<TYType, TYSpanType>,
                YAxisTick>
            CreateYScale(BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType> chart)
        {
            // This forwards to the chart in the same way for the y scale.
            return chart.CreateYScale();
        }

        protected override void OnRender(DrawingContext dc)
        {
            // A zero-sized canvas draws nothing and leaves the caches as they are.
            if (ActualWidth > 0 && ActualHeight > 0)
            {
                // Point positions depend on the size and per-series arrays depend on the series
                // count, so a change in either, or a cache dropped by HintSeriesChanged,
                // reallocates everything.
                if (( chachedActualWidth != ActualWidth ) || ( chachedActualHeight != ActualHeight ) ||
                    ( cachedNoSeries != Chart.Series.Count ) || ( cachedPoints == null ))
                {
                    cachedNoSeries = Chart.Series.Count;

                    cachedPoints = new List<System.Windows.Point>[cachedNoSeries];
                    cachedGeometry = new List<Geometry>[cachedNoSeries];

                    for (Int32 i = 0; i < cachedNoSeries; i++)
                    {
                        cachedPoints[i] = new List<System.Windows.Point>();
                        cachedGeometry[i] = new List<Geometry>();
                    }

                    cachedStartIndex = new Int32[cachedNoSeries];
                    cachedEndIndex = new Int32[cachedNoSeries];

                    // The fresh range arrays are all null, so the range check below clears and
                    // refills every series.
                    xStart = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                    xEnd = new IDataType<TXType, TXSpanType>[cachedNoSeries];
                    yStart = new IDataType<TYType, TYSpanType>[cachedNoSeries];
                    yEnd = new IDataType<TYType, TYSpanType>[cachedNoSeries];

                    chachedActualWidth = ActualWidth;
                    chachedActualHeight = ActualHeight;
                }

                DrawBorder(dc, new Pen(new SolidColorBrush(Color.FromArgb(0xff, 0x80, 0x80, 0x80)), 1));
                DrawGrid(dc, new Pen(new SolidColorBrush(Color.FromArgb(0xff, 0x80, 0x80, 0x80)), 1));

                // The loop runs over the y axis data, and each index is used as a series index
                // into the x axis data and into Chart.Series.
                for (Int32 i = 0; i < YAxisScale.AxisData.Count; i++)
                {
                    // A series is skipped when either axis has no actual range yet, for example
                    // when it has no samples.
                    if (( XAxisScale.AxisData[i] != null ) && ( XAxisScale.AxisData[i].ActualMinValue != null ) &&
                        ( XAxisScale.AxisData[i].ActualMaxValue != null ) &&
                        ( YAxisScale.AxisData[i].ActualMinValue != null ) &&
                        ( YAxisScale.AxisData[i].ActualMaxValue != null ))
                    {
                        IDataType<TXType, TXSpanType> xMin = XAxisScale.AxisData[i].ActualMinValue;
                        IDataType<TXType, TXSpanType> xMax = XAxisScale.AxisData[i].ActualMaxValue;
                        IDataType<TYType, TYSpanType> yMin = YAxisScale.AxisData[i].ActualMinValue;
                        IDataType<TYType, TYSpanType> yMax = YAxisScale.AxisData[i].ActualMaxValue;



                        // Any change in the x or y range moves every point, so the series' points
                        // and batches are discarded and the new range is stored.
                        if (( xStart[i] == null ) || ( !( xStart[i].Equals(xMin) ) ) || ( xEnd[i] == null ) ||
                            ( !( xEnd[i].Equals(xMax) ) ) || ( yStart[i] == null ) || ( !( yStart[i].Equals(yMin) ) ) || ( yEnd[i] == null ) ||
                            ( !( yEnd[i].Equals(yMax) ) ))
                        {
                            cachedPoints[i].Clear();
                            cachedGeometry[i].Clear();
                            xStart[i] = xMin;
                            xEnd[i] = xMax;
                            yStart[i] = yMin;
                            yEnd[i] = yMax;
                        }

                        // The last batch may have been partial. It is dropped with its points and
                        // rebuilt, so that points added since then fill it.
                        if (cachedGeometry[i].Count > 0)
                        {
                            // For example, with a start index of 0 and 450 cached points in three
                            // batches, batch 2 is removed. The points from 400 onward are then
                            // removed, which leaves 400 points behind two batches.
                            cachedGeometry[i].RemoveAt(cachedGeometry[i].Count - 1);
                            cachedPoints[i].RemoveRange(cachedGeometry[i].Count * binSize, cachedPoints[i].Count - cachedGeometry[i].Count * binSize);
                        }

                        // The complete batches are drawn straight from the cache, with no need to
                        // recompute points.
                        for (Int32 j = 0; j < cachedGeometry[i].Count; j++)
                        {
                            dc.DrawGeometry(Chart.Series[i].Brush, Chart.Series[i].Pen, cachedGeometry[i][j]);
                        }

                        // For a series sorted by x, only samples from just before xMin to just
                        // after xMax are drawn. The two indexes are clamped to the valid sample
                        // range.
                        if (Chart.Series[i] is IMonotonicX<IDataType<TXType, TXSpanType>>)
                        {
                            IMonotonicX<IDataType<TXType, TXSpanType>> series = ( (IMonotonicX<IDataType<TXType, TXSpanType>>)( Chart.Series[i] ) );
                            cachedStartIndex[i] = series.IndexBefore(xMin);
                            cachedEndIndex[i] = series.IndexAfter(xMax);

                            if (cachedStartIndex[i] < 0)
                            {
                                cachedStartIndex[i] = 0;
                            }
                            if (cachedEndIndex[i] > ( Chart.Series[i].Samples.Count - 1 ))
                            {
                                cachedEndIndex[i] = Chart.Series[i].Samples.Count - 1;
                            }
                        }
                        else
                        {
                            // A series that is not sorted by x is drawn from its first sample to
                            // its last.
                            cachedStartIndex[i] = 0;
                            cachedEndIndex[i] = Chart.Series[i].Samples.Count - 1;
                        }

                        // Building resumes at the first sample not covered by a cached batch,
                        // offset by the start index. Each pass builds one batch of up to binSize
                        // samples and stops at the end index or the end of the series.
                        for (Int32 j = ( cachedGeometry[i].Count * binSize ) + cachedStartIndex[i];
                             ( j < Chart.Series[i].Samples.Count ) && ( j <= cachedEndIndex[i] ); j += binSize)
                        {
                            for (Int32 k = j; ( k < ( j + binSize ) ) && ( k < Chart.Series[i].Samples.Count ) && ( k <= cachedEndIndex[i] ); k++)
                            {
                                // GetRatio places the value within the axis range, so 0 lands at
                                // the bottom edge and 1 at the top. The height is subtracted
                                // because screen y grows downward.
                                Double y = ActualHeight -
                                           ( ActualHeight * ( Chart.Series[i].Samples[k].Y.GetRatio(yMin, yMax) ) );
                                Double x = ActualWidth * ( Chart.Series[i].Samples[k].X.GetRatio(xMin, xMax) );
                                cachedPoints[i].Add(new System.Windows.Point(x, y));
                            }

                            StreamGeometry sg = new StreamGeometry();
                            using (StreamGeometryContext sgc = sg.Open())
                            {
                                // The points are read back relative to the start index, because
                                // cachedPoints[0] holds the sample at cachedStartIndex.
                                for (Int32 k = j; ( k < ( j + binSize ) ) && ( k < Chart.Series[i].Samples.Count ) && ( k <= cachedEndIndex[i] ); k++)
                                {
                                    System.Windows.Point p = cachedPoints[i][k - cachedStartIndex[i]];
                                    // Each point becomes two crossing 4-by-4 strokes centred on
                                    // it. The figures are neither filled nor closed, so only the
                                    // pen shows.
                                    sgc.BeginFigure(new System.Windows.Point(p.X - 2, p.Y - 2), false, false);
                                    sgc.LineTo(new System.Windows.Point(p.X + 2, p.Y + 2), true, false);
                                    sgc.BeginFigure(new System.Windows.Point(p.X + 2, p.Y - 2), false, false);
                                    sgc.LineTo(new System.Windows.Point(p.X - 2, p.Y + 2), true, false);
                                }
                            }
                            // A frozen geometry is immutable, so it can be kept in the cache and
                            // drawn again in later renders.
                            sg.Freeze();
                            cachedGeometry[i].Add(sg);
                            dc.DrawGeometry(Chart.Series[i].Brush, Chart.Series[i].Pen, sg);
                        }
                    }
                }
            }
        }

        internal override void HintSeriesChanged()
        {
            // Setting cachedPoints to null makes the next render reallocate every per-series cache
            // and rebuild all points.
            cachedPoints = null;
            cachedGeometry = null;
            InvalidateVisual();
            base.HintSeriesChanged();
        }

        /// <summary>
        /// Only the cached data from the changed sample onward is discarded, floored at the start
        /// index. For example, with a start index of 0, a change at index 450 keeps points 0 to
        /// 449 and batches 0 and 1.
        /// </summary>
        internal override void HintSeriesChanged(Int32 series, Int32 index)
        {
            // Nothing is dropped before the first render, or for a series index beyond those the
            // caches were built for.
            if (series < cachedNoSeries && cachedPoints != null)
            {
                // The position in cachedPoints is the sample index minus the start index. A change
                // before the start index gives 0 and drops the whole series.
                Int32 startFromIndex = Math.Max(0, index - cachedStartIndex[series]);
                Int32 removeCount = cachedPoints[series].Count - startFromIndex;
                if (removeCount > 0)
                {
                    cachedPoints[series].RemoveRange(startFromIndex, removeCount);
                }
            }

            if (series < cachedNoSeries && cachedGeometry != null)
            {
                // Integer division keeps only the batches that end before the changed point. Index
                // 450 gives 450 / 200 = 2, and index 399 gives 1.
                Int32 startFromIndex = Math.Max(0, index - cachedStartIndex[series]) / binSize;
                Int32 removeCount = cachedGeometry[series].Count - startFromIndex;
                if (removeCount > 0)
                {
                    cachedGeometry[series].RemoveRange(startFromIndex, removeCount);
                }
            }
            InvalidateVisual();
            base.HintSeriesChanged(series, index);
        }
    }
}
