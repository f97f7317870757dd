using System;


namespace ELVANIX.Data.Type
{
    /// <summary>
    /// Double-backed value type for axes where value and span are both double.
    /// </summary>
    public struct DoubleDataType : IDataType<double, double>, IEquatable<IDataType<double, double>>
    {
        private double value;

        public DoubleDataType(double value)
        {
            this.value = value;
        } // public DoubleDataType(double value)

        /// <summary>
        /// Throws on a null argument since data.Value is read directly.
        /// </summary>
        public bool Equals(IDataType<double, double> data)
        {
            return value.Equals(data.Value);
        } // public bool Equals(IDataType data)

        public IDataType<double, double> Abs()
        {
            return new DoubleDataType(Math.Abs(value));
        } // public IDataType Abs()

        public IDataType<double, double> Add(double value)
        {
            return new DoubleDataType(value + this.value);
        } // public IDataType Add(double value)

        public IDataType<double, double> Sub(double value)
        {
            return new DoubleDataType(this.value - value);
        } // public IDataType Sub(double value)

        public double Sub(IDataType<double, double> value)
        {
            return this.value - value.Value;
        } // public double Sub(IDataType value)

        /// <summary>
        /// Position of this value between min and max as a fraction, e.g. 25 between 0 and 100
        /// gives 0.25. A null bound counts as 0; equal bounds divide by zero and give infinity or
        /// NaN.
        /// </summary>
        public double GetRatio(IDataType<double, double> min, IDataType<double, double> max)
        {
            double localMin = min == null ? 0 : min.Value;
            double localMax = max == null ? 0 : max.Value;
            return (value - localMin) / (localMax - localMin);
        } // public double GetRatio(IDataType min, IDataType max)

        public bool LessThanOrEqual(IDataType<double, double> value)
        {
            return this.value <= value.Value;
        } // public bool LessThanOrEqual(IDataType value)

        public bool LessThan(IDataType<double, double> value)
        {
            return this.value < value.Value;
        } // public bool LessThan(IDataType value)

        public bool GreaterThanOrEqual(IDataType<double, double> value)
        {
            return this.value >= value.Value;
        } // public bool GreaterThanOrEqual(IDataType value)

        public bool GreaterThan(IDataType<double, double> value)
        {
            return this.value > value.Value;
        } // public bool GreaterThan(IDataType value)

        public double Value
        {
            get
            {
                return value;
            } // get
        } // public double Value

        public override string ToString()
        {
            return value.ToString();
        }
    } // public struct DoubleDataType
}
