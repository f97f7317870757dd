/*
 * Ties the generic chart base to an area-chart canvas and to value axes for x and y, so a concrete
 * area chart only has to supply the two axis scales. The constructor builds a new canvas, an x
 * axis area and a y axis area, gives them to the base grid layout, then initialises the canvas
 * with the finished chart.
 */
using ELVANIX.Charts.Axis.Area;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Charts.Axis;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.ValueVsValue;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.AreaChart
{
    public abstract class BaseAreaChart <TSeries, TXType, TXSpanType, TYType, TYSpanType> 
        : Chart<TSeries, ValueData<TXType, TXSpanType, TYType, TYSpanType>, 
            BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, 
            AreaChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType>>
        where TSeries : SeriesBase<ValueData<TXType, TXSpanType, TYType, TYSpanType>>, ISampleXAxisSeries<IDataType<TXType, TXSpanType>>, ISampleYAxisSeries<IDataType<TYType, TYSpanType>>
    {
        /// <summary>
        /// Concrete charts return the x scale, typed by x value and span type, with x ticks.
        /// </summary>
        internal abstract AxisScale<BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TXType, TXSpanType>, XAxisTick> CreateXScale();

        /// <summary>
        /// The y counterpart, typed by y value and span type, with y ticks.
        /// </summary>
        internal abstract AxisScale<BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, ValueAxisData<TYType, TYSpanType>, YAxisTick> CreateYScale();

        protected BaseAreaChart()
            : base(new AreaChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType>(),
                new XAxisArea<TXType, TXSpanType, TSeries, ValueData<TXType, TXSpanType, TYType, TYSpanType>, 
                    BaseAreaChart<TSeries, TXType, TXSpanType, TYType, TYSpanType>, 
                    AreaChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType>>(),
                new YAxisArea<TYType, TYSpanType, TSeries, ValueData<TXType, TXSpanType, TYType, TYSpanType>, 
                    BaseAreaChart<TSeries,
                    TXType, TXSpanType, TYType, TYSpanType>, 
                    AreaChartCanvas<TSeries, TXType, TXSpanType, TYType, TYSpanType>>())
        {
            // Runs after the base constructor has placed canvas and axes in the grid and hooked
            // their events.
            ChartCanvas.Init(this);
        }
    }
}
