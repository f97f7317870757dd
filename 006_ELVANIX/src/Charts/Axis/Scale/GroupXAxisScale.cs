/*
 * Lays out category labels along the x axis of a grouped chart, where every sample takes an
 * equal-width slot. UpdateAxisData collects each series' sample names and records the largest
 * sample count in maxGroups. UpdateTickMarks and GetPosition divide the canvas width by that
 * count, so they rely on it being current. When not every name fits, the labels are thinned to
 * every n-th group.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts.Axis.Scale
{
    public class GroupXAxisScale<TSeries, TData, TChart, TChartCanvas> :
        AxisScale<TChart, GroupAxisData, XAxisTick>
        where TSeries : SeriesBase<TData>, IGroupXAxisSeries
        where TData : INamedData
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        /// <summary>
        /// Holds the largest sample count over all series, set by UpdateAxisData; it fixes the slot
        /// width that all series share.
        /// </summary>
        private int maxGroups;

        internal GroupXAxisScale()
        {
        }

        protected override List<List<XAxisTick>> UpdateTickMarks()
        {
            List<List<XAxisTick>> seriesTicks = new List<List<XAxisTick>>();
            Typeface type = new Typeface(Chart.ChartCanvas.FontFamily, Chart.ChartCanvas.FontStyle,
                Chart.ChartCanvas.FontWeight, Chart.ChartCanvas.FontStretch);

            // Starts from the group count and shrinks to how many labels of 1.5x the widest name
            // fit the canvas width.
            int tempMaxGroups = maxGroups;
            foreach (TSeries series in Chart.Series)
            {
                FormattedText text = new FormattedText(series.LargestDisplayXValue, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, type,
                    Chart.ChartCanvas.FontSize, Brush);

                tempMaxGroups = Math.Min(tempMaxGroups, (int)Math.Floor(Chart.ChartCanvas.ActualWidth / (text.Width * 1.5)));
            }

            // When zero labels fit, or there are no groups, no tick lists are returned at all.
            // The x axis may be set to fewer labels, or none.
            if (Chart.XAxis != null && Chart.XAxis.MajorDivisionNumber >= 0)
            {
                // A negative MajorDivisionNumber adds no cap.
                tempMaxGroups = Math.Min(tempMaxGroups, Chart.XAxis.MajorDivisionNumber);
            }

            if (tempMaxGroups > 0)
            {
                // Gives the step between labelled groups: the group count divided by how many
                // labels fit, but never less than the chart's IntervalExpression. For example, 20
                // groups with room for 6 labels give 20/6 = 3, so groups 0, 3, 6 and on to 18 are
                // labelled.
                int increment = Math.Max(maxGroups / tempMaxGroups, Chart.IntervalExpression);
                
                foreach (TSeries series in Chart.Series)
                {
                    List<XAxisTick> ticks = new List<XAxisTick>();

                    for (int i = 0; i < series.Samples.Count; i += increment)
                    {
                        // Centres the label in its slot; an 800-wide canvas with 20 groups has
                        // 40-wide slots, so group 3 sits at 140.
                        double position = (i + 0.5) * (Chart.ChartCanvas.ActualWidth / maxGroups);
                        FormattedText text = new FormattedText(series.Samples[i].Name, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, type,
                            Chart.ChartCanvas.FontSize, Brush);

                        ticks.Add(new XAxisTick(text, position));
                    }
                    
                    seriesTicks.Add(ticks);
                }
            }

            return seriesTicks;
        }

        protected override List<GroupAxisData> UpdateAxisData()
        {
            List<GroupAxisData> axisData = new List<GroupAxisData>();
            maxGroups = 0;

            foreach (TSeries series in Chart.Series)
            {
                GroupAxisData seriesData = new GroupAxisData();

                foreach (TData point in series.Samples)
                {
                    seriesData.Names.Add(point.Name);
                }

                axisData.Add(seriesData);

                maxGroups = Math.Max(maxGroups, series.Samples.Count);
            }

            return axisData;
        }

        internal double GetPosition(int groupIndex, double actualWidth)
        {
            // Recomputes maxGroups first so the slot width matches the current samples, then uses
            // the same centring rule as the tick labels.
            UpdateAxisData();
            double barWidth = actualWidth / maxGroups;
            return (groupIndex + 0.5) * barWidth;
        }
    }
}
