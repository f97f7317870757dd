/*
 * Checks the chart value types DoubleDataType and TimeDataType: where a value lies between two
 * bounds, and their arithmetic and ordering. The asserted numbers fit (value − min) / (max − min)
 * with no clamping. Subtracting one value from another yields a bare difference (a double, or a
 * TimeSpan for times), while adding or subtracting an amount yields a new wrapped value.
 */
using System;
using ELVANIX.Data.Type;
using Xunit;

namespace Program.Tests
{
    public class ChartDataTests
    {
        [Fact]
        public void DoubleRatioPlacesValueBetweenMinAndMax()
        {
            var value = new DoubleDataType(7.5);
            Assert.Equal(0.75, value.GetRatio(new DoubleDataType(0), new DoubleDataType(10)));
            // 15 on 0..10 gives 1.5, so a value past the maximum is not clipped to 1.
            Assert.Equal(1.5, new DoubleDataType(15).GetRatio(new DoubleDataType(0), new DoubleDataType(10)));
            // A missing bound counts as zero.
            Assert.Equal(0.5, new DoubleDataType(5).GetRatio(new DoubleDataType(10), null));
        }

        [Fact]
        public void DoubleArithmeticAndOrdering()
        {
            IDataType<double, double> value = new DoubleDataType(-4);
            Assert.Equal(4, value.Abs().Value);
            Assert.Equal(-1, value.Add(3).Value);
            Assert.Equal(-6, value.Sub(2).Value);
            // The difference of two values comes back bare, −4 − 5 = −9, so no .Value is read.
            Assert.Equal(-9, value.Sub(new DoubleDataType(5)));
            Assert.True(value.LessThan(new DoubleDataType(0)));
            Assert.True(value.LessThanOrEqual(new DoubleDataType(-4)));
            Assert.False(value.GreaterThan(new DoubleDataType(-4)));
            Assert.True(value.GreaterThanOrEqual(new DoubleDataType(-4)));
            Assert.True(value.Equals(new DoubleDataType(-4)));
        }

        [Fact]
        public void TimeRatioSpansAndOrdering()
        {
            var day = new DateTime(2020, 5, 1);
            var value = new TimeDataType(day.AddHours(11.5));
            Assert.Equal(0.75, value.GetRatio(new TimeDataType(day.AddHours(10)), new TimeDataType(day.AddHours(12))));
            // 9.5 h lies half an hour before the 10 h bound in a two-hour span: −0.5 / 2 = −0.25.
            Assert.Equal(-0.25, new TimeDataType(day.AddHours(9.5)).GetRatio(new TimeDataType(day.AddHours(10)), new TimeDataType(day.AddHours(12))));
            Assert.Equal(TimeSpan.FromMinutes(90), value.Sub(new TimeDataType(day.AddHours(10))));
            Assert.Equal(day.AddHours(12), value.Add(TimeSpan.FromMinutes(30)).Value);
            Assert.Equal(day.AddHours(11), value.Sub(TimeSpan.FromMinutes(30)).Value);
            Assert.Equal(value.Value, value.Abs().Value);
            Assert.True(value.GreaterThan(new TimeDataType(day)));
            Assert.False(value.LessThan(new TimeDataType(day)));
        }
    }
}
