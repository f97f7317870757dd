/*
 * Holds the current lower and upper bound of one series' value axis. An axis scale produces these
 * bounds, and the tick builders and the canvas read them back. Either bound may be null, and
 * callers check both before using them.
 */
#region

using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Charts.Axis.Data
{
    public class ValueAxisData<TValueType, TSpanType>
    {
        private IDataType<TValueType, TSpanType> actualMinValue;

        private IDataType<TValueType, TSpanType> actualMaxValue;

        internal IDataType<TValueType, TSpanType> ActualMinValue
        {
            get
            {
                return actualMinValue;
            }

            set
            {
                actualMinValue = value;
            }
        }

        internal IDataType<TValueType, TSpanType> ActualMaxValue
        {
            get
            {
                return actualMaxValue;
            }

            set
            {
                actualMaxValue = value;
            }
        }

        /// <summary>
        /// Stores both bounds as given, with no check on their order and no null checks.
        /// </summary>
        internal ValueAxisData(IDataType<TValueType, TSpanType> actualMinValue,
            IDataType<TValueType, TSpanType> actualMaxValue)
        {
            this.actualMinValue = actualMinValue;
            this.actualMaxValue = actualMaxValue;
        }
    }
}
