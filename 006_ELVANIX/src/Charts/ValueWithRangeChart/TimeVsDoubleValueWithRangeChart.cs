/*
 * A chart for value-with-range series with a time x axis and a double y axis. One factory builds a
 * TimeXAxisScale over DateTime values with TimeSpan spans, and the other a DoubleYAxisScale over
 * doubles. Both are typed with the DateTime and double series, data and canvas classes, and each
 * is bound to this chart with Init before it is returned.
 */
#region

using System;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Data.Series.ValueVsValueWithRange;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts.ValueWithRangeChart
{
    public class TimeVsDoubleValueWithRangeChart :
        BaseValueWithRangeChart<DateTime, TimeSpan, double, double>
    {
        internal override AxisScale<BaseValueWithRangeChart<DateTime, TimeSpan, double, double>,
            Axis.Data.ValueAxisData<DateTime, TimeSpan>,
            Axis.Ticks.XAxisTick> CreateXScale()
        {
            // The x axis data holds DateTime bounds with TimeSpan spacing, which is why its data
            // type differs from the y axis.
            AxisScale<BaseValueWithRangeChart<DateTime, TimeSpan, double, double>,
                Axis.Data.ValueAxisData<DateTime, TimeSpan>,
                Axis.Ticks.XAxisTick> scale =
                    new TimeXAxisScale<ValueWithRangeSeries<DateTime, TimeSpan, double, double>,
                        ValueWithRangeData<DateTime, TimeSpan, double, double>,
                        BaseValueWithRangeChart<DateTime, TimeSpan, double, double>,
                        ValueWithRangeChartCanvas<DateTime, TimeSpan, double, double>>();

            scale.Init(this);

            return scale;
        }

        internal override AxisScale<BaseValueWithRangeChart<DateTime, TimeSpan, double, double>,
            Axis.Data.ValueAxisData<double, double>,
            Axis.Ticks.YAxisTick> CreateYScale()
        {
            // Only the x side differs from the all-double chart; the y scale is the same numeric
            // scale.
            AxisScale<BaseValueWithRangeChart<DateTime, TimeSpan, double, double>,
                Axis.Data.ValueAxisData<double, double>,
                Axis.Ticks.YAxisTick> scale =
                    new DoubleYAxisScale<ValueWithRangeSeries<DateTime, TimeSpan, double, double>,
                        ValueWithRangeData<DateTime, TimeSpan, double, double>,
                        BaseValueWithRangeChart<DateTime, TimeSpan, double, double>,
                        ValueWithRangeChartCanvas<DateTime, TimeSpan, double, double>>();

            scale.Init(this);

            return scale;
        }
    }
}
