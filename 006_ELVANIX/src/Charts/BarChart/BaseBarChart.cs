#region

using ELVANIX.Charts.Axis.Area;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Group;

#endregion

namespace ELVANIX.Charts.BarChart
{
    /// <summary>
    /// Bar chart over grouped series. The X axis shows group names, and only the Y scale depends on
    /// the value type.
    /// </summary>
    public abstract class BaseBarChart<TType, TSpanType>
        : Chart<GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>,
            BaseBarChart<TType, TSpanType>, BarChartCanvas<TType, TSpanType>>
    {
        public BaseBarChart() : base(new BarChartCanvas<TType, TSpanType>(),
            new GroupXAxisArea<GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>, BaseBarChart<TType, TSpanType>,
                BarChartCanvas<TType, TSpanType>>(),
            new YAxisArea<TType, TSpanType, GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>, BaseBarChart<TType, TSpanType>,
                BarChartCanvas<TType, TSpanType>>())

        {
            // Init runs after the base constructor, so that the canvas can reach the fully built
            // chart.
            ChartCanvas.Init(this);
        }

        internal abstract AxisScale<BaseBarChart<TType, TSpanType>, ValueAxisData<TType, TSpanType>, YAxisTick> CreateYScale();
    }
}
