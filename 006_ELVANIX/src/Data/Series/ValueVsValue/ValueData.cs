/*
 * One sample of a value-versus-value series: an X value and a Y value, fixed at construction and
 * readable only inside the assembly.
 */
using ELVANIX.Data.Type;


namespace ELVANIX.Data.Series.ValueVsValue
{
    public class ValueData<TXType, TXSpanType, TYType, TYSpanType>
    {
        private IDataType<TXType, TXSpanType> x;
        private IDataType<TYType, TYSpanType> y;

        internal IDataType<TXType, TXSpanType> X
        {
            get { return x; }
        }
        internal IDataType<TYType, TYSpanType> Y
        {
            get { return y; }
        }

        public ValueData(IDataType<TXType, TXSpanType> x, IDataType<TYType, TYSpanType> y)
        {
            this.x = x;
            this.y = y;
        }
    } // public class ValueData<TXType, TXSpanType, TYType, TYSpanType>
}
