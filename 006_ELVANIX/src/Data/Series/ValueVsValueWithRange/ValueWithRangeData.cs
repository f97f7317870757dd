/*
 * An immutable sample holding an x value, a y value and an upper and a lower y bound. Each field
 * is set once by the constructor and read through internal getters.
 */
using ELVANIX.Data.Type;

namespace ELVANIX.Data.Series.ValueVsValueWithRange
{
    public class ValueWithRangeData<TXType, TXSpanType, TYType, TYSpanType>
    {
        IDataType<TXType, TXSpanType> x;
        internal IDataType<TXType, TXSpanType> X { get { return x; } }

        IDataType<TYType, TYSpanType> y;
        internal IDataType<TYType, TYSpanType> Y { get { return y; } }

        IDataType<TYType, TYSpanType> yUpper;
        internal IDataType<TYType, TYSpanType> YUpper { get { return yUpper; } }

        IDataType<TYType, TYSpanType> yLower;
        internal IDataType<TYType, TYSpanType> YLower { get { return yLower; } }

        /// <summary>
        /// No order among yLower, y and yUpper is checked, and null arguments are stored as given.
        /// </summary>
        public ValueWithRangeData(IDataType<TXType, TXSpanType> x, IDataType<TYType, TYSpanType> y, IDataType<TYType, TYSpanType> yUpper, IDataType<TYType, TYSpanType> yLower)
        {
            this.x = x;
            this.y = y;
            this.yUpper = yUpper;
            this.yLower = yLower;
        }
    }
}
