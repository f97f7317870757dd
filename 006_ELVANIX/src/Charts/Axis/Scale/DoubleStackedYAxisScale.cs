/*
 * Builds the value axes for a stacked bar chart: every series gets the same axis from 0 to the
 * largest positive Y maximum across all series, labelled with evenly spaced ticks. UpdateTickMarks
 * reads the AxisData produced by UpdateAxisData, so it must run after it. Before the canvas has a
 * height, every axis is null and every tick list is empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.Axis.Scale
{
    sealed class DoubleStackedYAxisScale<TSeries, TData, TChart, TChartCanvas> : AxisScale<TChart, ValueAxisData<double, double>, YAxisTick>
        where TSeries : SeriesBase<TData>, ISampleYAxisSeries<IDataType<double, double>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        /// <summary>
        /// Step found for each series by UpdateAxisData, stored at the same index as its axis; -1
        /// when the axis could not be sized.
        /// </summary>
        List<double> spacings = new List<double>();

        protected override List<List<YAxisTick>> UpdateTickMarks()
        {
            List<List<YAxisTick>> result = new List<List<YAxisTick>>();
            
            Typeface typeface = new Typeface(this.Chart.ChartCanvas.FontFamily, this.Chart.ChartCanvas.FontStyle, this.Chart.ChartCanvas.FontWeight, this.Chart.ChartCanvas.FontStretch);
            for (int axisDataIndex = 0; axisDataIndex < AxisData.Count; axisDataIndex++)
            {
                ValueAxisData<double, double> axisData = AxisData[axisDataIndex];
                List<YAxisTick> axisInfo = new List<YAxisTick>();

                if (axisData != null && axisData.ActualMinValue != null && axisData.ActualMaxValue != null)
                {                    
                    // Five ticks at quarters of the range, or just 0 and 1 when the axis spans
                    // exactly 0 to 1.
                    int div = 5;
                    if (axisData.ActualMaxValue.Value == 1 && axisData.ActualMinValue.Value == 0)
                        div = 2;
                    for (int i = 0; i < div; i++)
                    {                        
                        // Values scale only the maximum, since the axis always starts at 0: a
                        // maximum of 800 gives 0, 200, 400, 600 and 800.
                        double ratio = i * (1 / (double)(div - 1));
                        double value = axisData.ActualMaxValue.Value * ratio;
                        string valueStr = "";
                        // Labels by size: 0.5 gives "0.5", 250.75 is truncated to "250", 2500
                        // gives "2.5k" and 3000 gives "3k".
                        if (value == 0)
                            valueStr = "0";
                        else if (value < 1)
                            valueStr = value.ToString("0.0");
                        else if (value < 1000)
                            valueStr = ((int)value).ToString();
                        else
                        {
                            double roundVal = value / 1000.0;
                            if (roundVal != (int)roundVal)
                                valueStr = roundVal.ToString("0.0") + "k";
                            else
                                valueStr = roundVal.ToString() + "k";
                        }
                        FormattedText text = new FormattedText(valueStr, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, this.Chart.ChartCanvas.FontSize, Brush);
                        // WPF y grows downward, so ratio 0 sits at the canvas bottom and ratio 1
                        // at the top.
                        double pos = this.Chart.ChartCanvas.ActualHeight - (this.Chart.ChartCanvas.ActualHeight * ratio);
                        axisInfo.Add(new YAxisTick(text, pos));
                    }
                }
                result.Add(axisInfo);
            }

            return result;
        }

        protected override List<ValueAxisData<double, double>> UpdateAxisData()
        {
            spacings.Clear();
            // Only positive maxima raise it, so series without any leave it at 0, which makes
            // every spacing -1 and every axis null.
            double maximum = 0;
            List<ValueAxisData<double, double>> result = new List<ValueAxisData<double, double>>();
            for (int i = 0; i < this.Chart.Series.Count; i++)
            {
                if (this.Chart.Series[i].ActualYMaximum != null)
                {
                    if (this.Chart.Series[i].ActualYMaximum.Value > 0)
                        maximum = Math.Max(maximum, this.Chart.Series[i].ActualYMaximum.Value);
                }
            }

            for (int i = 0; i < this.Chart.Series.Count; i++)
            {
                // The spacing depends only on the shared maximum, so either every entry is the
                // same 0-to-maximum axis or every entry is null.
                double spacing = CalculateAxisSpacing(maximum);
                if (spacing > 0)
                {
                    result.Add(new ValueAxisData<double, double>(new DoubleDataType(0), new DoubleDataType(maximum)));
                }
                else
                {
                    result.Add(null);
                }
                spacings.Add(spacing);
            }
            return result;
        }

        /// <summary>
        /// Counts the labels that fit: the first series' largest Y value is formatted and measured,
        /// each label gets 1.5 times its text height, and two are added. A 300-high canvas with
        /// 16-high text allows floor(300 / 24) + 2 = 14. Returns -1 without a canvas height or a
        /// positive range.
        /// </summary>
        private double CalculateAxisSpacing(double range)
        {
            if (this.Chart.ChartCanvas.ActualHeight > 0 && range > 0)
            {
                Typeface typeface = new Typeface(this.Chart.ChartCanvas.FontFamily, this.Chart.ChartCanvas.FontStyle, this.Chart.ChartCanvas.FontWeight, this.Chart.ChartCanvas.FontStretch);
                string valueAsString = FormatItem(this.Chart.Series[0].LargestDisplayYValue);
                FormattedText text = new FormattedText(valueAsString, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, this.Chart.ChartCanvas.FontSize, Brush);
                double spacing = text.Height * 1.5;
                int maxNumberOflabels = (int)Math.Floor(this.Chart.ChartCanvas.ActualHeight / spacing) + 2;
                return CalculateAxisSpacing(range, maxNumberOflabels);
            }
            return -1;
        }

        /// <summary>
        /// Rounds range / labels up to 2, 2.5, 5 or 10 times the power of ten below it. For
        /// example, 1000 over 14 labels is 71.4 with power 10; 20, 25 and 50 are too small, so the
        /// step is 100. A factor of 1 is never chosen, so a raw 10 becomes 20.
        /// </summary>
        private double CalculateAxisSpacing(double range, int maxNumberOfLabels)
        {
            if (range > 0)
            {
                double spacing = range / maxNumberOfLabels;
                int intLog = (int)Math.Floor(Math.Log10(spacing));
                double result = Math.Pow(10, intLog);
                if (result * 2 >= spacing)
                    result *= 2;
                else if (result * 2.5 >= spacing)
                    result *= 2.5;
                else if (result * 5 >= spacing)
                    result *= 5;
                else
                    result *= 10;
                return result;
            }
            return -1;
        }

        /// <summary>
        /// Used only to measure label height: values from 1000 show in thousands with no decimals
        /// and a k suffix (12345 gives "12k"), smaller ones as a rounded whole number.
        /// </summary>
        private string FormatItem(IDataType<double, double> value)
        {
            if (value.Value >= 1000)
            {
                double kValue = value.Value / 1000;
                return string.Format("{0:0}k", kValue);
            }
            else
            {
                return string.Format("{0:0}", value.Value);
            }
        }
    }
}
