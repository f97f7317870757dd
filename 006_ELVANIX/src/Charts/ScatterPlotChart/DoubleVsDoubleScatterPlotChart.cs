/*
 * A scatter plot whose x and y values and spans are doubles. It supplies a double scale for each
 * axis. Both scales are typed with ValueSeries, ValueData, the base chart and the scatter canvas,
 * so they read the same series the canvas plots.
 */
#region

using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.ValueVsValue;

#endregion

namespace ELVANIX.Charts.ScatterPlotChart
{
    public class
        DoubleVsDoubleScatterPlotChart :
            BaseScatterPlotChart<double, double, double, double>
    {
        /// <summary>
        /// This builds the x scale with x ticks and binds it to this chart before returning it.
        /// </summary>
        internal override AxisScale<BaseScatterPlotChart<double, double, double, double>,
            ValueAxisData<double, double>, XAxisTick>
            CreateXScale()
        {
            AxisScale<BaseScatterPlotChart<double, double, double, double>,
                ValueAxisData<double, double>, XAxisTick>
                result = null;

            result =
                new DoubleXAxisScale
                    <ValueSeries<double, double, double, double>, ValueData<double, double, double, double>,
                        BaseScatterPlotChart<double, double, double, double>,
                        ScatterPlotChartCanvas<double, double, double, double>>();
            // Binding happens here so the canvas gets a scale that is ready to compute ranges.
            result.Init(this);
            return result;
        }

        /// <summary>
        /// This builds the y scale in the same way as the x scale, with y ticks, for the same
        /// series and data types.
        /// </summary>
        internal override
            AxisScale
            <BaseScatterPlotChart<double, double, double, double>,
                ValueAxisData<double, double>, YAxisTick>
            CreateYScale()
        {
            AxisScale
                <BaseScatterPlotChart<double, double, double, double>,
                    ValueAxisData<double, double>, YAxisTick>
                result = null;

            result =
                new DoubleYAxisScale
                    <ValueSeries<double, double, double, double>, ValueData<double, double, double, double>,
                        BaseScatterPlotChart<double, double, double, double>,
                        ScatterPlotChartCanvas<double, double, double, double>>();
            result.Init(this);
            return result;
        }
    }
}
