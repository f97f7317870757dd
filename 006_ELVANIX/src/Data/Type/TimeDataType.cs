/*
 * Wraps a DateTime as an immutable data value for time axes, with TimeSpan as its span type.
 * Arithmetic returns new instances, and comparisons and equality go through the wrapped DateTime.
 * GetRatio places a time within a range as a fraction.
 */
#region

using System;

#endregion

namespace ELVANIX.Data.Type
{
    public struct TimeDataType : IDataType<DateTime, TimeSpan>, IEquatable<IDataType<DateTime, TimeSpan>>
    {
        private DateTime value;

        public TimeDataType(DateTime value)
        {
            this.value = value;
        }

        #region IDataType<DateTime,TimeSpan> Members

        public bool Equals(IDataType<DateTime, TimeSpan> data)
        {
            // DateTime equality compares ticks only, so two values that differ only in Kind count
            // as equal.
            return value.Equals(data.Value);
        }

        public IDataType<DateTime, TimeSpan> Abs()
        {
            // A point in time has no sign, so its absolute value is the value itself.
            return this;
        }

        public IDataType<DateTime, TimeSpan> Add(TimeSpan value)
        {
            return new TimeDataType(this.value + value);
        }

        public IDataType<DateTime, TimeSpan> Sub(TimeSpan value)
        {
            return new TimeDataType(this.value - value);
        }

        public TimeSpan Sub(IDataType<DateTime, TimeSpan> value)
        {
            return this.value - value.Value;
        }

        public double GetRatio(IDataType<DateTime, TimeSpan> min,
            IDataType<DateTime, TimeSpan> max)
        {
            long start = min == null ? 0 : min.Value.Ticks;
            long end = max == null ? 0 : max.Value.Ticks;

            // Works in ticks, and a null bound counts as tick 0. For example, min at tick 100, max
            // at 300 and value 150 give 50/200 = 0.25; values outside the range give ratios below
            // 0 or above 1.
            return 1.0 * (value.Ticks - start) / (end - start);
        }

        public bool LessThanOrEqual(IDataType<DateTime, TimeSpan> value)
        {
            return this.value <= value.Value;
        }

        public bool LessThan(IDataType<DateTime, TimeSpan> value)
        {
            return this.value < value.Value;
        }

        public bool GreaterThanOrEqual(IDataType<DateTime, TimeSpan> value)
        {
            return this.value >= value.Value;
        }

        public bool GreaterThan(IDataType<DateTime, TimeSpan> value)
        {
            return this.value > value.Value;
        }

        #endregion

        public DateTime Value
        {
            get
            {
                return value;
            }
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
