/*
 * Abstracts a chart value with a separate span type for differences, so axes can compare, offset
 * and scale values generically.
 */
using System;

namespace ELVANIX.Data.Type
{
    public interface IDataType<TValueType, TSpanType> : IEquatable<IDataType<TValueType, TSpanType>>
    {
        /// <summary>
        /// BarChartCanvas multiplies this ratio by its height to get a bar's length, so a ratio of
        /// 0 or less draws no bar.
        /// </summary>
        Double GetRatio(IDataType<TValueType, TSpanType> min, IDataType<TValueType, TSpanType> max);

        Boolean LessThanOrEqual(IDataType<TValueType, TSpanType> value);
        Boolean LessThan(IDataType<TValueType, TSpanType> value);
        Boolean GreaterThanOrEqual(IDataType<TValueType, TSpanType> value);
        Boolean GreaterThan(IDataType<TValueType, TSpanType> value);

        IDataType<TValueType, TSpanType> Add(TSpanType value);
        IDataType<TValueType, TSpanType> Sub(TSpanType value);
        /// <summary>
        /// Subtracting two values yields a span, while Add and Sub with a span yield a new value.
        /// </summary>
        TSpanType Sub(IDataType<TValueType, TSpanType> value);
        IDataType<TValueType, TSpanType> Abs();

        TValueType Value { get; }
    }
}
