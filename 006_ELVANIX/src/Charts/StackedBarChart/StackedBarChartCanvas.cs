/*
 * Draws one rounded bar per sample, placing the samples of every series consecutively from left to
 * right across the canvas. Each bar's height is scaled against that series' y-axis maximum. Every
 * render detaches PropertyChanged handlers from the samples drawn last time, then reattaches them
 * to the samples it draws now. As a result, a change to any displayed sample's Value calls
 * InvalidateData.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.StackedBarChart
{
    public class StackedBarChartCanvas<TType, TSpanType> : GroupAxisCanvas<TType, TSpanType, GroupSeries<TType, TSpanType>, GroupData<TType, TSpanType>, BaseStackedBarChart<TType, TSpanType>, StackedBarChartCanvas<TType, TSpanType>>
    {

        /// <summary>
        /// Delegates to the chart so that the concrete chart supplies the y scale type.
        /// </summary>
        internal override AxisScale<BaseStackedBarChart<TType, TSpanType>, ValueAxisData<TType, TSpanType>, YAxisTick> CreateYScale(BaseStackedBarChart<TType, TSpanType> chart)
        {
            return chart.CreateYScale();
        }

        protected override void OnRender(DrawingContext dc)
        {
            // remove any previously current valid bar graph elements.
            foreach (GroupData<TType, TSpanType> data in groupData)
            {
                // Handlers are detached before the list is cleared; since each render reattaches
                // them, skipping this would stack duplicate handlers on every frame.
                data.PropertyChanged -= OnDataPropertyChanged;
            }
            groupData.Clear();

            if (ActualWidth > 0.0 && ActualHeight > 0.0)
            {
                DrawBorder(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1.0));
                DrawGrid(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1.0));

                // Calculate the maximum width of the bars.
                int barCount = 0;
                // Bars from all series share the width, so the total sample count decides each
                // bar's slot.
                for (int series = 0; series < Chart.Series.Count; series ++)
                {
                    barCount += Chart.Series[series].Samples.Count;
                }

                // With width 600 and three series of four samples, there are 12 slots of 50 px.
                // With no samples, the division gives infinity, but no bar is drawn.
                double barWidth = ActualWidth / barCount;

                // The running index spans all series, so each series continues where the previous
                // one ended; a skipped series consumes no slots.
                int index = 0;
                List<ValueAxisData<TType, TSpanType>> data =  YAxisScale.AxisData;
                for(int series = 0; series < data.Count; series++)
                {
                    // A series whose y range is null is not drawn and its samples are not
                    // subscribed.
                    if (data[series] != null)
                    {
                        IDataType<TType, TSpanType> minValue = data[series].ActualMinValue;
                        IDataType<TType, TSpanType> maxValue = data[series].ActualMaxValue;
                        for (int barIndex = 0; barIndex < Chart.Series[series].Samples.Count; barIndex++)
                        {
                            GroupData<TType,TSpanType> barData = Chart.Series[series].Samples[barIndex];

                            // add changed data handlers 
                            barData.PropertyChanged += OnDataPropertyChanged;
                            groupData.Add(barData);

                            // The 1 px offset together with the 2 px width cut leaves a gap
                            // between bars: 50 px slots give bars 48 px wide at x = 1, 51 and so
                            // on.
                            double x = barWidth * index + 1;
                            double barHeight = 0.0;
                            if (barData.Value != null)
                            {
                                // The absolute value is used, so negative samples are drawn as
                                // upward bars of the same height; a null value draws a zero-height
                                // bar.
                                barHeight = ActualHeight * barData.Value.Abs().GetRatio(null, maxValue);
                            }
                            
                            double y = ActualHeight - barHeight;

                            // The rectangle has 2 px corner radii, so bars are slightly rounded.
                            RectangleGeometry rg = new RectangleGeometry();
                            rg.RadiusX = 2.0;
                            rg.RadiusY = 2.0;
                            double width = barWidth;
                            if (width > 2.0)
                            {
                                width -= 2.0;
                            }
                            rg.Rect = new Rect(x, y, width, barHeight);
                            dc.DrawGeometry(Chart.Series[series].Brush, Chart.Series[series].Pen, rg);
                            index++;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only changes to Value matter; other property changes do not invalidate the data.
        /// </summary>
        private void OnDataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                InvalidateData();
            }
        }

        /// <summary>
        /// Bars are recomputed from scratch on every render, so a redraw is all a series change
        /// needs.
        /// </summary>
        internal override void HintSeriesChanged()
        {
            InvalidateVisual();
            base.HintSeriesChanged();
        }

        internal override void HintSeriesChanged(int series, int index)
        {
            InvalidateVisual();
            base.HintSeriesChanged(series, index);
        }

        /// <summary>
        /// Samples currently carrying this canvas's PropertyChanged handler, refilled on each
        /// render.
        /// </summary>
        List<GroupData<TType, TSpanType>> groupData = new List<GroupData<TType, TSpanType>>();
    }
}
