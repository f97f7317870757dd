/*
 * Line chart with DateTime X values and double Y values on monotonic X series, wiring a time-based
 * X scale and a double Y scale into the base line chart.
 */
using System;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.ValueVsValue;

namespace ELVANIX.Charts.LineChart
{
    public class TimeVsDoubleLineChart : BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>
    {
        /// <summary>
        /// Builds the X scale with the same series, data, chart and canvas types the chart itself
        /// uses.
        /// </summary>
        internal override AxisScale<BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>, ValueAxisData<DateTime, TimeSpan>, XAxisTick> CreateXScale()
        {
            AxisScale<BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>, ValueAxisData<DateTime, TimeSpan>, XAxisTick> result = null;
            result = new TimeXAxisScale<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, ValueData<DateTime, TimeSpan, double, double>, BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>, LineChartCanvas<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>>();
            // Init runs before returning, so the caller receives a scale already attached to this
            // chart.
            result.Init(this);
            return result;
        }

        internal override AxisScale<BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>, ValueAxisData<double, double>, YAxisTick> CreateYScale()
        {
            AxisScale<BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>, ValueAxisData<double, double>, YAxisTick> result = null;
            // The Y scale is built the same way, with DoubleYAxisScale over the same type
            // arguments, and is also bound with Init before it is returned.
            result = new DoubleYAxisScale<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, ValueData<DateTime, TimeSpan, double, double>, BaseLineChart<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>, LineChartCanvas<MonotonicXValueSeries<DateTime, TimeSpan, double, double>, DateTime, TimeSpan, double, double>>();
            result.Init(this);
            return result;
        }
    }
}
