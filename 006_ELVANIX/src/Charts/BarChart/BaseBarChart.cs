/*
 * A bar chart over named group samples. The constructor builds the bar canvas with a group x-axis
 * area and a value y-axis area, then binds the canvas to this chart. Subclasses choose the value
 * type by supplying the y scale through CreateYScale. Both colour settings end with
 * HintSeriesChanged so the canvas redraws with the new brushes.
 */
#region

using System;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Area;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Group;

#endregion

namespace ELVANIX.Charts.BarChart
{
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
            // Init runs from the base constructor chain, so any override it reaches runs before
            // the body of a derived class's constructor.
            ChartCanvas.Init(this);
        }

        /// <summary>
        /// Each value type overrides this to build its own y scale, already bound to this chart.
        /// </summary>
        internal abstract AxisScale<BaseBarChart<TType, TSpanType>, ValueAxisData<TType, TSpanType>, YAxisTick> CreateYScale();

        /// <summary>The colours of the series, one a series in turn; null draws each with its own brush.</summary>
        public Color[] ArrayOfColorSet
        {
            get { return arrayOfColorSet; }
            set { arrayOfColorSet = value; ChartCanvas.HintSeriesChanged(); }
        }

        private Color[] arrayOfColorSet;

        /// <summary>
        /// Colours cycle by series index: with three colours, series 4 takes colour 4 % 3 = 1. An
        /// empty or null set falls back to the series' own brush, and each call makes a new brush.
        /// </summary>
        internal Brush SeriesBrush(int series)
        {
            return arrayOfColorSet == null || arrayOfColorSet.Length == 0 ? Series[series].Brush : new SolidColorBrush(arrayOfColorSet[series % arrayOfColorSet.Length]);
        }

        /// <summary>Draws the last count samples of each series in the colour of the set at colorIndex.</summary>
        public void ChangeColorOfLastDataPoints(int colorIndex, int count)
        {
            foreach (GroupSeries<TType, TSpanType> series in Series)
            {
                // The start is Count - count, floored at 0, so a count larger than the series
                // recolours every sample. For example, 10 samples with count 3 recolour samples 7
                // to 9.
                for (int i = Math.Max(0, series.Samples.Count - count); i < series.Samples.Count; i++)
                {
                    series.Samples[i].Brush = new SolidColorBrush(arrayOfColorSet[colorIndex % arrayOfColorSet.Length]);
                }
            }
            ChartCanvas.HintSeriesChanged();
        }
    }
}
