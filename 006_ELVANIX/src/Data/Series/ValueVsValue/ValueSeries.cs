/*
 * Series of X/Y samples that works out the bounds an axis should use. A fixed limit, when set,
 * overrides its bound, and any unset bound is found by scanning the samples. Results are cached
 * and only recomputed on the next read after the data or a limit changes, through the minMaxDirty
 * flag that every bound getter checks via UpdateMinMax.
 */
using System.Linq;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

namespace ELVANIX.Data.Series.ValueVsValue
{
    public class ValueSeries<TXType, TXSpanType, TYType, TYSpanType> : SeriesBase<ValueData<TXType, TXSpanType, TYType, TYSpanType>>, ISampleXAxisSeries<IDataType<TXType, TXSpanType>>, ISampleYAxisSeries<IDataType<TYType, TYSpanType>>
    {
        /// <summary>
        /// Cached effective bounds, valid only while minMaxDirty is false; read them through the
        /// properties, not directly.
        /// </summary>
        private IDataType<TXType, TXSpanType> actualXMinimum;
        private IDataType<TXType, TXSpanType> actualXMaximum;
        private IDataType<TYType, TYSpanType> actualYMinimum;
        private IDataType<TYType, TYSpanType> actualYMaximum;
        private IDataType<TXType, TXSpanType> xMinimum;
        private IDataType<TXType, TXSpanType> xMaximum;
        private IDataType<TYType, TYSpanType> yMinimum;
        private IDataType<TYType, TYSpanType> yMaximum;
        /// <summary>
        /// Starts true so the first read computes the bounds.
        /// </summary>
        private bool minMaxDirty = true;

        public IDataType<TXType, TXSpanType> LargestDisplayXValue
        {
            get
            {
                UpdateMinMax();
                // Null when both bounds are still null, as they are with no samples and no fixed
                // limits.
                return DataTypeMethods<TXType, TXSpanType>.Max(actualXMinimum?.Abs(), actualXMaximum?.Abs());
            }
        }

        public IDataType<TYType, TYSpanType> LargestDisplayYValue
        {
            get
            {
                UpdateMinMax();
                // Largest absolute bound, used to size labels: Y bounds of -50 and 20 give 50.
                return DataTypeMethods<TYType, TYSpanType>.Max(actualYMinimum?.Abs(), actualYMaximum?.Abs());
            }
        }

        protected override void OnDataChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the sample collection invalidates the cache; recomputation waits for
            // the next bound read.
            minMaxDirty = true;
        }

        public IDataType<TXType, TXSpanType> ActualXMinimum
        {
            get
            {
                UpdateMinMax();
                return actualXMinimum;
            }
        }

        public IDataType<TXType, TXSpanType> ActualXMaximum
        {
            get
            {
                UpdateMinMax();
                return actualXMaximum;
            }
        }

        public IDataType<TYType, TYSpanType> ActualYMinimum
        {
            get
            {
                UpdateMinMax();
                return actualYMinimum;
            }
        }

        public IDataType<TYType, TYSpanType> ActualYMaximum
        {
            get
            {
                UpdateMinMax();
                return actualYMaximum;
            }
        }

        public IDataType<TXType, TXSpanType> XMinimum
        {
            get { return xMinimum; }
            set
            {
                // Setting a limit, including setting it back to null to return to data-driven
                // bounds, marks the cache stale.
                minMaxDirty = true;
                xMinimum = value;
            }
        }

        public IDataType<TXType, TXSpanType> XMaximum
        {
            get { return xMaximum; }
            set
            {
                minMaxDirty = true;
                xMaximum = value;
            }
        }

        public IDataType<TYType, TYSpanType> YMinimum
        {
            get { return yMinimum; }
            set
            {
                minMaxDirty = true;
                yMinimum = value;
            }
        }

        public IDataType<TYType, TYSpanType> YMaximum
        {
            get { return yMaximum; }
            set
            {
                minMaxDirty = true;
                yMaximum = value;
            }
        }

        /// <summary>
        /// Resets all four bounds and takes the fixed limits first. It then scans the samples only
        /// if at least one limit is unset, folding each sample's X or Y into just the unset bounds.
        /// With YMaximum fixed at 100, the Y maximum stays 100 whatever the samples hold, while the
        /// Y minimum still comes from the samples.
        /// </summary>
        private void UpdateMinMax()
        {
            if (minMaxDirty)
            {
                actualXMinimum = null;
                actualXMaximum = null;
                actualYMinimum = null;
                actualYMaximum = null;
                if (xMinimum != null)
                    actualXMinimum = xMinimum;
                if (xMaximum != null)
                    actualXMaximum = xMaximum;
                if (yMinimum != null)
                    actualYMinimum = yMinimum;
                if (yMaximum != null)
                    actualYMaximum = yMaximum;
                if (xMinimum == null || xMaximum == null || yMinimum == null || yMaximum == null)
                {
                    for (int i = 0; i < Samples.Count; i++)
                    {
                        var sample = Samples[i];
                        if (xMinimum == null)
                            actualXMinimum = DataTypeMethods<TXType, TXSpanType>.Min(sample.X, actualXMinimum);
                        if (xMaximum == null)
                            actualXMaximum = DataTypeMethods<TXType, TXSpanType>.Max(sample.X, actualXMaximum);
                        if (yMinimum == null)
                            actualYMinimum = DataTypeMethods<TYType, TYSpanType>.Min(sample.Y, actualYMinimum);
                        if (yMaximum == null)
                            actualYMaximum = DataTypeMethods<TYType, TYSpanType>.Max(sample.Y, actualYMaximum);
                    }
                }
                minMaxDirty = false;
            }
        }
    }
}
