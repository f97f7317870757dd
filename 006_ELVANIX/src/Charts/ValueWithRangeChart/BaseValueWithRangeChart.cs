/*
 * Base for charts of values with ranges: it builds the range canvas plus X and Y axis areas typed
 * to the series' X and Y types, and leaves both scales to subclasses.
 */
using ELVANIX.Charts.Axis.Area;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.ValueVsValueWithRange;

namespace ELVANIX.Charts.ValueWithRangeChart
{
    public abstract class BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType> : Chart<ValueWithRangeSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueWithRangeData<TXType, TXSpanType, TYType, TYSpanType>, BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueWithRangeChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>
    {
        /// <summary>
        /// Each scale is typed on its own axis' value and span types.
        /// </summary>
        internal abstract AxisScale<BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TXType, TXSpanType>, XAxisTick> CreateXScale();
        internal abstract AxisScale<BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TYType, TYSpanType>, YAxisTick> CreateYScale();

        /// <summary>
        /// Internal, so only types in this assembly can derive from it.
        /// </summary>
        internal BaseValueWithRangeChart()
            : base(new ValueWithRangeChartCanvas<TXType, TXSpanType, TYType, TYSpanType>(), new XAxisArea<TXType, TXSpanType, ValueWithRangeSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueWithRangeData<TXType, TXSpanType, TYType, TYSpanType>, BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueWithRangeChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>(), new YAxisArea<TYType, TYSpanType, ValueWithRangeSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueWithRangeData<TXType, TXSpanType, TYType, TYSpanType>, BaseValueWithRangeChart<TXType, TXSpanType, TYType, TYSpanType>, ValueWithRangeChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>())
        {
            // The canvas is bound in the body because the base initializer cannot reference this.
            this.ChartCanvas.Init(this);
        }
    }
}
