/*
 * Area chart for series of MonotonicXValueSeries with double X and double Y values. It supplies
 * its canvas with double-valued X and Y axis scales. Each scale is built with the same generic
 * arguments as the AreaChartCanvas and bound to this chart through Init before it is returned.
 * Because the series type has monotonic X, the canvas can limit projection to the samples around
 * the visible x range.
 */
using System.Windows;
using System.Windows.Controls;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Data.Series.ValueVsValue;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;

namespace ELVANIX.Charts.AreaChart
{
    public class DoubleVsDoubleAreaChart : BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>
    {
        /// <summary>
        /// Builds a fresh DoubleXAxisScale on each call; Init(this) must run before the scale is
        /// handed to the canvas.
        /// </summary>
        internal override AxisScale<BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>, ValueAxisData<double, double>, XAxisTick> CreateXScale()
        {
            AxisScale<BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>, ValueAxisData<double, double>, XAxisTick> xScale = null;
            xScale = new DoubleXAxisScale<MonotonicXValueSeries<double, double, double, double>, ValueData<double, double, double, double>, BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>, AreaChartCanvas<MonotonicXValueSeries<double,double,double,double>, double,double,double,double>>();
            xScale.Init(this);
            return xScale;
        }

        /// <summary>
        /// Same pattern for the y axis, using DoubleYAxisScale, which computes per-series ranges
        /// and evenly spaced labels.
        /// </summary>
        internal override AxisScale<BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>, ValueAxisData<double, double>, YAxisTick> CreateYScale()
        {
            AxisScale<BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>, ValueAxisData<double, double>, YAxisTick> yScale = null;
            yScale = new DoubleYAxisScale<MonotonicXValueSeries<double, double, double, double>, ValueData<double, double, double, double>, BaseAreaChart<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>, AreaChartCanvas<MonotonicXValueSeries<double, double, double, double>, double, double, double, double>>();
            yScale.Init(this);
            return yScale;
        }
    }
}
