/*
 * Renders a grouped bar chart on a WPF canvas, where each sample gets one bar per series, placed
 * side by side. Each bar's height comes from the Y axis data's minimum and maximum for that
 * series. Every render rebuilds the list of watched samples. It first detaches the handlers from
 * the previous pass, then attaches to the samples it draws, so a change to a drawn sample's Value
 * calls InvalidateData. Series change hints invalidate the visual before passing on to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Charts.Axis.Interface;
using ELVANIX.Data.Series.Group;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

namespace ELVANIX.Charts.BarChart
{
    public class BarChartCanvas<TType, TSpanType> :
        GroupAxisCanvas<
            TType,
            TSpanType,
            GroupSeries<TType, TSpanType>,
            GroupData<TType, TSpanType>,
            BaseBarChart<TType, TSpanType>,
            BarChartCanvas<TType, TSpanType>
        >
    {

        /// <summary>
        /// Leaves the choice of Y scale to the chart itself.
        /// </summary>
        internal override AxisScale<BaseBarChart<TType, TSpanType>, ValueAxisData<TType, TSpanType>, YAxisTick> CreateYScale(BaseBarChart<TType, TSpanType> chart)
        {
            return chart.CreateYScale();
        }

        protected override void OnRender(DrawingContext dc)
        {
            // Detaches from every sample watched in the last pass before the list is cleared;
            // without this, each render would stack another handler on the same samples.
            foreach (GroupData<TType, TSpanType> gd in groupData)
            {
                gd.PropertyChanged -= OnDataPropertyChanged;
            }
            groupData.Clear();
            {
                // While the canvas has no area, nothing is drawn, not even the border; the border
                // and grid are drawn first, so bars paint over them.
                if (ActualWidth > 0.0 && ActualHeight > 0.0)
                {
                    {
                        DrawBorder(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1.0));
                    }
                    {
                        DrawGrid(dc, new Pen(new SolidColorBrush(Color.FromArgb(255, 128, 128, 128)), 1.0));
                    }
                    // width of the graph
                    int sampleCount = 0;
                    // The number of groups is the length of the longest series, and shorter series
                    // leave empty slots in the later groups.
                    for (int series = 0; series < Chart.Series.Count; series++)
                    {
                        sampleCount = Math.Max(Chart.Series[series].Samples.Count, sampleCount);
                    }
                    // raw height of each series, which is the scale by value
                    double[] start = new double[sampleCount];
                    // width of one bar, we draw bars for all the series per sample
                    double size = ActualWidth / (sampleCount * Chart.Series.Count);
                    // The size above splits the width into equal slots, e.g. a width of 300 with
                    // 10 samples and 3 series gives 10 per bar.
                    List<ValueAxisData<TType, TSpanType>> values = YAxisScale.AxisData;
                    // Axis data is indexed like the series, so each entry supplies the min and max
                    // that scale its series; a null entry skips that series entirely.
                    for (int series = 0; series < values.Count; series++)
                    {
                        if (values[series] != null)
                        {
                            IDataType<TType, TSpanType> min = values[series].ActualMinValue;
                            IDataType<TType, TSpanType> max = values[series].ActualMaxValue;
                            // Each series walks only its own samples, even when it is shorter than
                            // the longest series.
                            for (int sample = 0; sample < Chart.Series[series].Samples.Count; sample++)
                            {
                                GroupData<TType, TSpanType> gd = Chart.Series[series].Samples[sample];
                                // Subscribing and recording happen together, so the next render
                                // can detach exactly these samples.
                                gd.PropertyChanged += OnDataPropertyChanged;
                                groupData.Add(gd);
                                // left position of the bar
                                double left = (size * (sample * Chart.Series.Count + series)) + 1.0;
                                // actual height of the bar
                                double length = ActualHeight * gd.Value.GetRatio(min, max);
                                // are graph starts from the top left so start the rectangle last height plus new height lower
                                double top = ActualHeight - (length + start[sample]);
                                // A zero or negative ratio draws nothing; e.g. height 200 and
                                // ratio 0.25 give length 50 and, with start[sample] still 0, top
                                // 150.
                                if (length > 0.0)
                                {
                                    RectangleGeometry rg = new RectangleGeometry();
                                    rg.RadiusX = 2.0;
                                    rg.RadiusY = 2.0;
                                    // When there is room the width shrinks by 2, which together
                                    // with the +1 left offset leaves a 1 pixel gap on each side;
                                    // e.g. 3 series, size 10, sample 2, series 1 gives left 71 and
                                    // width 8.
                                    rg.Rect = new Rect(left, top, size > 2.0 ? size - 2.0 : size, length);
                                    // Freezing makes the geometry read-only before it is handed to
                                    // the drawing context.
                                    rg.Freeze();
                                    // A brush set on the sample overrides the series brush, and
                                    // the outline always uses the series pen.
                                    dc.DrawGeometry(gd.Brush ?? Chart.SeriesBrush(series), Chart.Series[series].Pen, rg);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void OnDataPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to Value call InvalidateData; changes to any other property on a sample
            // are ignored.
            if (e.PropertyName == "Value")
            {
                InvalidateData();
            }
        }

        /// <summary>
        /// Holds the samples subscribed during the last render; OnRender alone clears and refills
        /// it on each pass.
        /// </summary>
        private List<GroupData<TType, TSpanType>> groupData = new List<GroupData<TType, TSpanType>>();

        internal override void HintSeriesChanged()
        {
            // Requests a redraw before the base class handles the hint.
            InvalidateVisual();
            base.HintSeriesChanged();
        }

        internal override void HintSeriesChanged(int series, int index)
        {
            InvalidateVisual();
            base.HintSeriesChanged(series, index);
        }
    }
}
