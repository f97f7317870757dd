/*
 * Base for stacked bar charts over grouped series: it supplies a stacked bar canvas, a group-based
 * X axis area and a value Y axis area, and leaves the Y scale to subclasses.
 */
using ELVANIX.Charts.Axis.Area;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Group;

namespace ELVANIX.Charts.StackedBarChart
{
    public abstract class BaseStackedBarChart<TType, TSpanType> : Chart<GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>, BaseStackedBarChart<TType, TSpanType>, StackedBarChartCanvas<TType, TSpanType>>
    {
        internal abstract AxisScale<BaseStackedBarChart<TType, TSpanType>, ValueAxisData<TType, TSpanType>, YAxisTick> CreateYScale();

        public BaseStackedBarChart()
            : base(new StackedBarChartCanvas<TType, TSpanType>(), new GroupXAxisArea<GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>, BaseStackedBarChart<TType, TSpanType>, StackedBarChartCanvas<TType, TSpanType>>(), new YAxisArea<TType, TSpanType, GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>, BaseStackedBarChart<TType, TSpanType>, StackedBarChartCanvas<TType, TSpanType>>())
        {
            // The canvas is bound in the body because a constructor initializer cannot pass this.
            this.ChartCanvas.Init(this);
        }
    }
}
