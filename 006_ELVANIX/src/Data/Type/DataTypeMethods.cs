/*
 * Null-tolerant minimum and maximum of two data values, where null stands for no value. If one
 * side is null the other is returned, so two nulls give null. On a tie both methods return the
 * left argument. Example: Min(null, 5) is 5, and Max(3, 7) is 7.
 */
using System;


namespace ELVANIX.Data.Type
{
    internal struct DataTypeMethods<TValueType, TSpanType>
    {
        internal static IDataType<TValueType, TSpanType> Min(IDataType<TValueType, TSpanType> left, IDataType<TValueType, TSpanType> right)
        {
            if (left == null)
            {
                return right;
            }
            else if (right == null)
            {
                return left;
            }
            else if (left.LessThanOrEqual(right))
            {
                return left;
            }
            else
            {
                return right;
            }
        } // internal static IDataType<TValueType, TSpanType> Min(left, right)

        internal static IDataType<TValueType, TSpanType> Max(IDataType<TValueType, TSpanType> left, IDataType<TValueType, TSpanType> right)
        {
            if (left == null)
            {
                return right;
            }
            else if (right == null)
            {
                return left;
            }
            else if (left.GreaterThanOrEqual(right))
            {
                return left;
            }
            else
            {
                return right;
            }
        } // internal static IDataType<TValueType, TSpanType> Max(left, right)
    } // internal struct DataTypeMethods<TValueType, TSpanType>
}
