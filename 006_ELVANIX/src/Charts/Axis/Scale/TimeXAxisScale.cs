/*
 * Builds one time axis per series along X, each spanning that series' own actual X minimum to
 * maximum, with ticks at round multiples of a computed step. UpdateAxisData fills AxisData and the
 * spacings list in parallel, and UpdateTickMarks reads both by the same index, so it has to run
 * after UpdateAxisData. A zero step, from an unmeasured canvas or missing bounds, leaves that axis
 * without ticks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.Axis.Scale
{
    sealed class TimeXAxisScale<TSeries, TData, TChart, TChartCanvas> : AxisScale<TChart, ValueAxisData<DateTime, TimeSpan>, XAxisTick>
        where TSeries : SeriesBase<TData>, ISampleXAxisSeries<IDataType<DateTime, TimeSpan>>
        where TChart : Chart<TSeries, TData, TChart, TChartCanvas>
        where TChartCanvas : BaseChartCanvas<TSeries, TData, TChart, TChartCanvas>
    {
        /// <summary>
        /// One step per axis, at the same index as its axis data; zero means the axis gets no
        /// ticks.
        /// </summary>
        List<TimeSpan> spacings = new List<TimeSpan>();

        protected override List<List<XAxisTick>> UpdateTickMarks()
        {
            List<List<XAxisTick>> result = new List<List<XAxisTick>>();
            Typeface typeface = new Typeface(this.Chart.ChartCanvas.FontFamily, this.Chart.ChartCanvas.FontStyle, this.Chart.ChartCanvas.FontWeight, this.Chart.ChartCanvas.FontStretch);
            for (int axisDataIndex = 0; axisDataIndex < AxisData.Count; axisDataIndex++)
            {
                ValueAxisData<DateTime, TimeSpan> axisData = AxisData[axisDataIndex];
                List<XAxisTick> axisInfo = new List<XAxisTick>();
                if (axisData != null && axisData.ActualMinValue != null && axisData.ActualMaxValue != null)
                {
                    if (spacings[axisDataIndex].Ticks > 0)
                    {
                        // The first tick is the minimum rounded down to a multiple of the step,
                        // plus one step, so it always lies after the minimum. With min 10:00:07
                        // and a 5 s step it is 10:00:10, and a minimum of exactly 10:00:05 also
                        // starts at 10:00:10.
                        DateTime driver = new DateTime(axisData.ActualMinValue.Value.Ticks - axisData.ActualMinValue.Value.Ticks % spacings[axisDataIndex].Ticks + (spacings[axisDataIndex].Ticks));
                        
                        for (IDataType<DateTime, TimeSpan> driverValue = new TimeDataType(driver); driverValue.LessThanOrEqual(axisData.ActualMaxValue); driverValue = driverValue.Add(spacings[axisDataIndex]))
                        {
                            string valueStr = FormatItem(driverValue);

                            FormattedText text = new FormattedText(valueStr, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, this.Chart.ChartCanvas.FontSize, Brush);
                            // Horizontal position is the tick's ratio between the axis bounds
                            // times the canvas width.
                            double ratio = driverValue.GetRatio(axisData.ActualMinValue, axisData.ActualMaxValue);
                            double pos = this.Chart.ChartCanvas.ActualWidth * ratio;
                            axisInfo.Add(new XAxisTick(text, pos));
                        }
                    }
                }
                result.Add(axisInfo);
            }

            return result;
        }

        protected override List<ValueAxisData<DateTime, TimeSpan>> UpdateAxisData()
        {
            spacings.Clear();
            List<ValueAxisData<DateTime, TimeSpan>> result = new List<ValueAxisData<DateTime, TimeSpan>>();
            for (int i = 0; i < this.Chart.Series.Count; i++)
            {
                TimeSpan spacing = CalculateAxisSpacing(this.Chart.Series[i].ActualXMinimum, this.Chart.Series[i].ActualXMaximum);
                // The axis is added even when its bounds are null; UpdateTickMarks then gives it
                // an empty tick list.
                result.Add(new ValueAxisData<DateTime, TimeSpan>(this.Chart.Series[i].ActualXMinimum, this.Chart.Series[i].ActualXMaximum));
                spacings.Add(spacing);
            }
            return result;
        }

        /// <summary>
        /// Sizes the label count from the first series' largest X value shown as HH:mm:ss, allowing
        /// 1.5 times its width per label plus two extra labels. Returns zero when the width is 0 or
        /// a bound is null.
        /// </summary>
        private TimeSpan CalculateAxisSpacing(IDataType<DateTime, TimeSpan> minValue, IDataType<DateTime, TimeSpan> maxValue)
        {
            if (this.Chart.ChartCanvas.ActualWidth > 0 && minValue != null && maxValue != null)
            {
                Typeface typeface = new Typeface(this.Chart.ChartCanvas.FontFamily, this.Chart.ChartCanvas.FontStyle, this.Chart.ChartCanvas.FontWeight, this.Chart.ChartCanvas.FontStretch);
                string valueAsString = FormatItem(this.Chart.Series[0].LargestDisplayXValue);
                FormattedText text = new FormattedText(valueAsString, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, this.Chart.ChartCanvas.FontSize, Brush);
                double spacing = text.Width * 1.5;
                int maxNumberOflabels = (int)Math.Floor(this.Chart.ChartCanvas.ActualWidth / spacing) + 2;
                return CalculateAxisSpacing(minValue, maxValue, maxNumberOflabels);
            }
            return TimeSpan.FromTicks(0);
        }

        /// <summary>
        /// Works in 100 ns ticks: 10 minutes is 6,000,000,000 ticks, which over 12 labels is a raw
        /// step of 500,000,000 with power 100,000,000. Since 2x and 2.5x fall short, 5x gives 50
        /// seconds. Steps are decimal multiples of ticks, not whole minutes or hours. Returns zero
        /// when the range is not positive.
        /// </summary>
        private TimeSpan CalculateAxisSpacing(IDataType<DateTime, TimeSpan> minValue, IDataType<DateTime, TimeSpan> maxValue, int maxNumberOfLabels)
        {
            TimeSpan difference = maxValue.Value - minValue.Value;
            if (difference.Ticks > 0)
            {
                long spacing = difference.Ticks / maxNumberOfLabels;

                int intLog = (int)Math.Floor(Math.Log10(spacing));
                long result = (long)Math.Pow(10, intLog);
                if (result * 2 >= spacing)
                    result *= 2;
                else if ((long)(result * 2.5) >= spacing)
                    result = (long)(result * 2.5);
                else if (result * 5 >= spacing)
                    result *= 5;
                else
                    result *= 10;
                return TimeSpan.FromTicks(result);
            }
            return TimeSpan.FromTicks(0);
        }

        private string FormatItem(IDataType<DateTime, TimeSpan> value)
        {
            // Only the time of day is shown, in 24-hour form.
            return value.Value.ToString("HH:mm:ss");
        }
    }
}
