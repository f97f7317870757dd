/*
 * Builds the numeric x axis for each series of a chart. UpdateAxisData records each series' x
 * range and a rounded tick step, and UpdateTickMarks turns these into labelled ticks spread over
 * the canvas width. Both lists line up by index with Chart.Series. The step list is only filled by
 * UpdateAxisData, so ticks must be built after the axis data for the same set of series. A series
 * whose step cannot be computed gets a null axis entry and an empty tick list.
 */
#region

using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Series.ValueVsValueWithRange;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts.Axis.Scale
{
    internal sealed class DoubleXAxisScale<TSeries, TData, TChart, TChartCanvas> :
        AxisScale<TChart, ValueAxisData<double, double>, XAxisTick>
        where TSeries : SeriesBase<TData>, ISampleXAxisSeries<IDataType<double, double>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        /// <summary>
        /// Holds one step per series, at the same index as its axis data; -1 marks a series that
        /// has no usable range or canvas width.
        /// </summary>
        private List<double> spacings = new List<double>();

        protected override List<List<XAxisTick>> UpdateTickMarks()
        {
            List<List<XAxisTick>> ticks = new List<List<XAxisTick>>();
            Typeface typeface = new Typeface(Chart.ChartCanvas.FontFamily, Chart.ChartCanvas.FontStyle,
                Chart.ChartCanvas.FontWeight, Chart.ChartCanvas.FontStretch);

            for (int k = 0; k < AxisData.Count; k++)
            {
                ValueAxisData<double, double> data = AxisData[k];
                List<XAxisTick> seriesTicks = new List<XAxisTick>();

                if (data != null && data.ActualMinValue != null &&
                data.ActualMaxValue != null)
                    {
                        IDataType<double, double> value = data.ActualMinValue;

                        // Ticks start at the series minimum itself, not at a rounded multiple of
                        // the step, and continue while the value stays within the maximum, so the
                        // maximum gets a tick only if it falls on a step.
                        while (value.LessThanOrEqual(data.ActualMaxValue))
                        {
                            FormattedText text =
                                new FormattedText(FormatItem(value), CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface,
                    Chart.ChartCanvas.FontSize, Brush);

                            // The position is the value's fraction of the range times the canvas
                            // width; for example, min 0, max 100 and value 25 on a 400-wide canvas
                            // give 100.
                            double ratio = value.GetRatio(data.ActualMinValue, data.ActualMaxValue);
                            double position = Chart.ChartCanvas.ActualWidth * ratio;

                            seriesTicks.Add(new XAxisTick(text, position));
                            value = value.Add(spacings[k]);
                        }
                    }

                ticks.Add(seriesTicks);
            }

            return ticks;
        }

        protected override List<ValueAxisData<double, double>> UpdateAxisData()
        {
            spacings.Clear();
            List<ValueAxisData<double, double>> axisData = new List<ValueAxisData<double, double>>();

            for (int i = 0; i < Chart.Series.Count; i++)
            {
                double spacing =
                    CalculateAxisSpacing(Chart.Series[i].ActualXMinimum, Chart.Series[i].ActualXMaximum);
                // Only a positive step yields axis data; the null entry keeps the list aligned, so
                // the canvas and the tick builder can skip this series by index.
                if (spacing > 0)
                {
                    IDataType<double, double> minValue = Chart.Series[i].ActualXMinimum;
                    IDataType<double, double> maxValue = Chart.Series[i].ActualXMaximum;
                    axisData.Add(new ValueAxisData<double, double>(minValue, maxValue));
                }
                else
                {
                    axisData.Add(null);
                }

                spacings.Add(spacing);
            }

            return axisData;
        }

        /// <summary>
        /// Returns -1 when the canvas has no width or either bound is null.
        /// </summary>
        private double CalculateAxisSpacing(IDataType<double, double> minValue,
            IDataType<double, double> maxValue)
        {
            if ((Chart.ChartCanvas.ActualWidth > 0) && (minValue != null) && (maxValue != null))
            {
                Typeface typeface = new Typeface(Chart.ChartCanvas.FontFamily, Chart.ChartCanvas.FontStyle,
                    Chart.ChartCanvas.FontWeight, Chart.ChartCanvas.FontStretch);

                // Every series measures its widest label from the first series' largest display
                // value, formatted with the same two decimals as the ticks.
                FormattedText text =
                    new FormattedText(FormatItem(Chart.Series[0].LargestDisplayXValue), CultureInfo.CurrentUICulture,
                        FlowDirection.LeftToRight,
                        typeface,
                        Chart.ChartCanvas.FontSize, Brush);

                double labelWidth = text.Width * 1.5;
                // Each label slot is 1.5 times the text width; for example, a 600-wide canvas and
                // 40-wide text allow floor(600/60)+2 = 12 labels.
                int maxNumberOfLabels = (int)System.Math.Floor(Chart.ChartCanvas.ActualWidth / labelWidth) + 2;

                return CalculateAxisSpacing(minValue, maxValue, maxNumberOfLabels);
            }

            return -1;
        }

        private double CalculateAxisSpacing(IDataType<double, double> minValue,
            IDataType<double, double> maxValue, int maxNumberOfLabels)
        {
            double range = maxValue.Value - minValue.Value;

            if (range > 0)
            {
                // Rounds the raw step up to 2, 2.5, 5 or 10 times the power of ten at or below it.
                // For example, a range of 100 over 12 labels gives 8.33, mag 0 and pow10 1; none
                // of 2, 2.5 or 5 reaches 8.33, so the step is 10. A range of 10 over 6 labels
                // gives 1.67 and a step of 2. The step never falls below the raw spacing, so the
                // number of steps across the range stays at or below the label limit.
                double spacing = range / maxNumberOfLabels;

                int mag = (int)System.Math.Floor(System.Math.Log10(spacing));

                double pow10 = System.Math.Pow(10, mag);

                if (pow10 * 2 >= spacing)
                {
                    pow10 *= 2;
                }
                else if (pow10 * 2.5 >= spacing)
                {
                    pow10 *= 2.5;
                }
                else if (pow10 * 5 >= spacing)
                {
                    pow10 *= 5;
                }
                else
                {
                    pow10 *= 10;
                }

                return pow10;
            }

            // A zero or negative range, including equal bounds, has no step.
            return -1;
        }

        private string FormatItem(IDataType<double, double> value)
        {
            // Labels always show two decimals, so 3 becomes 3.00.
            return string.Format("{0:0.00}", value.Value);
        }
    }
}
