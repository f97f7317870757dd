/*
 * A chart whose series have double x and y values with ranges; it supplies the numeric x and y
 * axis scales that the chart base asks for. Each factory builds its scale with the
 * value-with-range series, data and canvas types for double and double, and binds it to this chart
 * through Init before returning it.
 */
#region

using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Data.Series.ValueVsValueWithRange;

#endregion

namespace ELVANIX.Charts.ValueWithRangeChart
{
    public class DoubleVsDoubleValueWithRangeChart :
        BaseValueWithRangeChart<double, double, double, double>
    {
        internal override AxisScale<BaseValueWithRangeChart<double, double, double, double>, Axis.Data.ValueAxisData<double, double>,
            Axis.Ticks.XAxisTick> CreateXScale()
        {
            // The x scale computes rounded numeric steps and two-decimal labels over each series'
            // x range.
            AxisScale<BaseValueWithRangeChart<double, double, double, double>,
                Axis.Data.ValueAxisData<double, double>,
                Axis.Ticks.XAxisTick> scale =
                    new DoubleXAxisScale<ValueWithRangeSeries<double, double, double, double>,
                        ValueWithRangeData<double, double, double, double>,
                        BaseValueWithRangeChart<double, double, double, double>,
                        ValueWithRangeChartCanvas<double, double, double, double>>();

            scale.Init(this);

            return scale;
        }

        internal override AxisScale<BaseValueWithRangeChart<double, double, double, double>, Axis.Data.ValueAxisData<double, double>,
            Axis.Ticks.YAxisTick> CreateYScale()
        {
            // The y scale takes the same generic arguments as the x scale.
            AxisScale<BaseValueWithRangeChart<double, double, double, double>,
                Axis.Data.ValueAxisData<double, double>,
                Axis.Ticks.YAxisTick> scale =
                    new DoubleYAxisScale<ValueWithRangeSeries<double, double, double, double>,
                        ValueWithRangeData<double, double, double, double>,
                        BaseValueWithRangeChart<double, double, double, double>,
                        ValueWithRangeChartCanvas<double, double, double, double>>();
            scale.Init(this);

            return scale;
        }
    }
}
