/*
 * Stacked bar chart with double values, whose Y scale puts every group on one axis from 0 to the
 * largest positive maximum.
 */
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Group;

namespace ELVANIX.Charts.StackedBarChart
{
    public class DoubleStackedBarChart : BaseStackedBarChart<double, double>
    {
        internal override AxisScale<BaseStackedBarChart<double, double>, ValueAxisData<double, double>, YAxisTick> CreateYScale()
        {
            AxisScale<BaseStackedBarChart<double, double>, ValueAxisData<double, double>, YAxisTick> result = null;
            result = new DoubleStackedYAxisScale<GroupSeries<double, double>, GroupData<double, double>, BaseStackedBarChart<double, double>, StackedBarChartCanvas<double, double>>();
            // Init binds the new scale to this chart before it is returned.
            result.Init(this);
            return result;
        }
    }
}
