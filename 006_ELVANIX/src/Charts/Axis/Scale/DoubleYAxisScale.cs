/*
 * Builds the y-axis ranges and labels for series with double Y values. UpdateAxisData creates one
 * range per series, replacing its bounds with the y axis's VisualMinimum and VisualMaximum when
 * those are set. It stores null for any series whose computed spacing is not positive, and
 * canvases skip those entries. UpdateTickMarks then produces evenly spaced labels from minimum to
 * maximum, bottom to top, with one list per series so indexes stay aligned with the axis data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Data.Type;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using System.Globalization;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Series;

namespace ELVANIX.Charts.Axis.Scale
{
    sealed class DoubleYAxisScale<TSeries, TData, TChart, TChartCanvas> : AxisScale<TChart, ValueAxisData<double, double>, YAxisTick>
        where TSeries : SeriesBase<TData>, ISampleYAxisSeries<IDataType<double, double>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {


        /// <summary>
        /// One spacing per series, parallel to the axis data list and rebuilt by each
        /// UpdateAxisData call.
        /// </summary>
        List<double> spacings = new List<double>();


        /// <summary>
        /// One tick list per axis data entry; a null entry gives an empty list so list indexes
        /// still match series indexes.
        /// </summary>
        protected override List<List<YAxisTick>> UpdateTickMarks()
        {
            List<List<YAxisTick>> tickMarks = new List<List<YAxisTick>>();

            Typeface typeFace = new Typeface(Chart.ChartCanvas.FontFamily, Chart.ChartCanvas.FontStyle, Chart.ChartCanvas.FontWeight, Chart.ChartCanvas.FontStretch);
            for (int series = 0; series < AxisData.Count; series++)
            {
                ValueAxisData<double, double> data = AxisData[series];
                List<YAxisTick> yAxisTicks = new List<YAxisTick>();
                if (data != null && data.ActualMinValue != null && data.ActualMaxValue != null)
                {
                    // Three labels (the minimum, the middle and the maximum) unless the y axis sets
                    // its divisions. The computed spacing is not used here.
                    int noTicks = Chart.YAxis != null && Chart.YAxis.MajorDivisionNumber >= 0 ? Chart.YAxis.MajorDivisionNumber + 1 : 3;

                    for (int i = 0; i < noTicks; i++)
                    {
                        // t is the fraction of the range: with 5 ticks, i = 2 gives t = 0.5, so a
                        // range of 0 to 100 gets the label "50" at half the height.
                        double t = i * (1.0 / (noTicks - 1));
                        FormattedText formattedText = new FormattedText((data.ActualMinValue.Value + (data.ActualMaxValue.Value - data.ActualMinValue.Value) * t).ToString(), CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeFace, Chart.ChartCanvas.FontSize, Brush);

                        // Flips to pixel coordinates so the minimum sits at the bottom edge and
                        // the maximum at the top.
                        double y = Chart.ChartCanvas.ActualHeight - Chart.ChartCanvas.ActualHeight * t;
                       
                        yAxisTicks.Add(new YAxisTick(formattedText, y));
                    }
                }
                tickMarks.Add(yAxisTicks);
            }
            
          
            
            return tickMarks;
        }

        protected override List<ValueAxisData<double, double>> UpdateAxisData()
        {
            spacings.Clear();
            List<ValueAxisData<double, double>> axisData = new List<ValueAxisData<double, double>>();

            for (int i = 0; i < Chart.Series.Count; i++)
            {
                // Starts from the series' own Y extent; a series without one keeps null bounds and
                // gets spacing -1 and a null entry.
                IDataType<double, double> min = Chart.Series[i].ActualYMinimum;
                IDataType<double, double> max = Chart.Series[i].ActualYMaximum;
                // The range the y axis is set to show replaces that of a series with data.
                if (min != null && Chart.YAxis != null && !double.IsNaN(Chart.YAxis.VisualMinimum))
                    min = new DoubleDataType(Chart.YAxis.VisualMinimum);
                // The axis maximum replaces the series maximum only when the series has one.
                if (max != null && Chart.YAxis != null && !double.IsNaN(Chart.YAxis.VisualMaximum))
                    max = new DoubleDataType(Chart.YAxis.VisualMaximum);
                // A spacing of -1 (canvas height 0, missing bounds, or max not above min) is the
                // signal for a null axis data entry.
                double spacing = CalculateAxisSpacing(min, max);
                if (spacing > 0.0)
                {
                    axisData.Add(new ValueAxisData<double, double>(min, max));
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
        /// Picks the label count from the text height: the first series' LargestDisplayYValue is
        /// formatted, and each label gets 1.5 times its height. With height 400 and text 16 px
        /// high, that is floor(400 / 24) + 2 = 18 labels.
        /// </summary>
        private double CalculateAxisSpacing(IDataType<double, double> minValue, IDataType<double, double> maxValue)
        {
            if (Chart.ChartCanvas.ActualHeight > 0.0 && minValue != null && maxValue != null)
            {

                Typeface typeFace = new Typeface(Chart.ChartCanvas.FontFamily, Chart.ChartCanvas.FontStyle, Chart.ChartCanvas.FontWeight, Chart.ChartCanvas.FontStretch);
                FormattedText formattedText = new FormattedText(FormatItem(Chart.Series[0].LargestDisplayYValue), CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeFace, Chart.ChartCanvas.FontSize, Brush);
                double maxHeight = formattedText.Height * 1.5;
                int maxNumberOfLabels = (int)Math.Floor(Chart.ChartCanvas.ActualHeight / maxHeight) + 2;
                return CalculateAxisSpacing(minValue, maxValue, maxNumberOfLabels);
            }
            return -1.0;
        }

        /// <summary>
        /// Rounds range divided by labels up to 2, 2.5, 5 or 10 times a power of ten. A range of
        /// 100 over 18 labels gives 5.56, so factor 1 becomes 10. A range of 7 gives 0.39, so
        /// factor 0.1 becomes 0.5.
        /// </summary>
        private double CalculateAxisSpacing(IDataType<double, double> minValue, IDataType<double, double> maxValue, int maxNumberOfLabels)
        {
            double range = maxValue.Value - minValue.Value;
            if (range > 0.0)
            {
                double spacing = range / maxNumberOfLabels;
                int magnitude = (int)Math.Floor(Math.Log10(spacing));
                double factor = Math.Pow(10, magnitude);

                if (factor * 2.0 >= spacing)
                {
                    factor *= 2;
                }
                else if (factor * 2.5 >= spacing)
                {
                    factor *= 2.5;
                }
                else if (factor * 5.0 >= spacing)
                {
                    factor *= 5;
                }
                else
                {
                    factor *= 10;
                }
                return factor;
            }
            return -1.0;
        }

        /// <summary>
        /// Fixed two decimals; used only to size label text, not for the drawn labels.
        /// </summary>
        private string FormatItem(IDataType<double, double> value)
        {
            return String.Format("{0:0.00}", value.Value);
        }
    }
}
