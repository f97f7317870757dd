/*
 * A line chart of x-monotonic series in which both axes hold doubles. Each axis gets a double
 * scale built for line-chart series, data and canvas. Each scale is bound to this chart before it
 * is returned.
 */
#region

using System;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.ValueVsValue;

#endregion

namespace ELVANIX.Charts.LineChart
{
    public class DoubleVsDoubleLineChart :
        BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>
    {
        /// <summary>
        /// This builds the x scale over double ValueData and binds it to this chart, so the scale
        /// reads the chart's series when it works out ranges and ticks.
        /// </summary>
        internal override AxisScale
            <BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>,
                ValueAxisData<Double, Double>, XAxisTick> CreateXScale()
        {
            AxisScale
                <BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>,
                    ValueAxisData<Double, Double>, XAxisTick> result = null;

            result =
                new DoubleXAxisScale<MonotonicXValueSeries<Double, Double, Double, Double>, ValueData<Double, Double, Double, Double>,
                    BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>,
                    LineChartCanvas<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>>();
            // Init must run before the scale is handed back, because callers use the result
            // directly.
            result.Init(this);
            return result;
        }

        /// <summary>
        /// This builds the y scale in the same way as the x scale, over the same series, data and
        /// canvas types, but with y ticks.
        /// </summary>
        internal override AxisScale
            <BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>,
                ValueAxisData<Double, Double>, YAxisTick> CreateYScale()
        {
            AxisScale
                <BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>,
                    ValueAxisData<Double, Double>, YAxisTick> result = null;

            result =
                new DoubleYAxisScale<MonotonicXValueSeries<Double, Double, Double, Double>, ValueData<Double, Double, Double, Double>,
                    BaseLineChart<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>,
                    LineChartCanvas<MonotonicXValueSeries<Double, Double, Double, Double>, Double, Double, Double, Double>>();
            result.Init(this);
            return result;
        }
    }
}
