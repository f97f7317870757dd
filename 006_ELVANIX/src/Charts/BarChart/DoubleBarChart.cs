/*
 * A bar chart whose group values and spans are doubles. It supplies a double y scale that is bound
 * to this chart before it is returned.
 */
#region

using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Group;

#endregion

namespace ELVANIX.Charts.BarChart
{
    public class DoubleBarChart : BaseBarChart<double, double>
    {
        /// <summary>
        /// The scale is typed with group series and data so it reads the same series the canvas
        /// draws.
        /// </summary>
        internal override AxisScale<BaseBarChart<double, double>, ValueAxisData<double, double>, YAxisTick> CreateYScale()
        {
            AxisScale < BaseBarChart < double, double>, ValueAxisData<double, double>, YAxisTick > result = null;

            result = new DoubleYAxisScale<GroupSeries<double, double>, GroupData<double, double>,
                    BaseBarChart<double, double>, BarChartCanvas<double, double>>();
            result.Init(this);
            return result;
        }
    }
}
