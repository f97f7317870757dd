/*
 * The base for scatter plots, with a value axis on both x and y. The constructor builds a scatter
 * canvas with x-axis and y-axis areas and binds the canvas to this chart. Subclasses set the value
 * types by supplying the two axis scales, which the canvas gets by forwarding its CreateXScale and
 * CreateYScale requests here.
 */
#region

using ELVANIX.Charts.Axis.Area;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.ValueVsValue;

#endregion

namespace ELVANIX.Charts.ScatterPlotChart
{
    public abstract class BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>
        : Chart<ValueSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueData<TXType, TXSpanType, TYType, TYSpanType>,
            BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>, ScatterPlotChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>
    {
        /// <summary>
        /// Because this constructor is internal, scatter plot types can only derive from this class
        /// inside the assembly.
        /// </summary>
        internal BaseScatterPlotChart() : base(new ScatterPlotChartCanvas<TXType, TXSpanType, TYType, TYSpanType>(),
            new XAxisArea<TXType, TXSpanType, ValueSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueData<TXType, TXSpanType, TYType, TYSpanType>,
                BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>,
                ScatterPlotChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>(),
            new YAxisArea<TYType, TYSpanType, ValueSeries<TXType, TXSpanType, TYType, TYSpanType>, ValueData<TXType, TXSpanType, TYType, TYSpanType>,
                BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>,
                ScatterPlotChartCanvas<TXType, TXSpanType, TYType, TYSpanType>>())
        {
            // Init runs during base construction, so any scale factory it reaches runs before a
            // subclass constructor body.
            ChartCanvas.Init(this);
        }

        /// <summary>
        /// Each override returns a scale already bound to this chart.
        /// </summary>
        internal abstract AxisScale
            <BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TXType, TXSpanType>,
                XAxisTick> CreateXScale();

        internal abstract AxisScale
            <BaseScatterPlotChart<TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TYType, TYSpanType>,
                YAxisTick
            > CreateYScale();
    }
}
