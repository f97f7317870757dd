/*
 * A series of x/y samples whose X values are taken to be in ascending order, offering binary
 * searches over X and the data range of the series. The range is cached: sample changes, through
 * OnDataChanged, and the four override setters only mark it dirty, and each Actual and
 * LargestDisplay getter calls UpdateMinMax first to rebuild it when needed. A bound set through
 * XMinimum, XMaximum, YMinimum or YMaximum replaces the value computed from the samples for that
 * bound alone.
 */
using System;
using System.Linq;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Charts.Axis;
using ELVANIX.Charts.Axis.Scale;
using ELVANIX.Charts.Axis.Ticks;
using ELVANIX.Charts.Axis.Data;
using ELVANIX.Data.Type;
using System.Collections.Specialized;

namespace ELVANIX.Data.Series.ValueVsValue
{
    /// <summary>
    /// The searches below assume Samples sorted by X ascending; adding samples does not enforce
    /// this.
    /// </summary>
    public class MonotonicXValueSeries<TXType, TXSpanType, TYType, TYSpanType> : SeriesBase<ValueData<TXType, TXSpanType, TYType, TYSpanType>>,
        ISampleXAxisSeries<IDataType<TXType, TXSpanType>>, ISampleYAxisSeries<IDataType<TYType, TYSpanType>>, IMonotonicX<IDataType<TXType, TXSpanType>>
    {
        /// <summary>
        /// Cached bounds, valid only while minMaxDirty is false; null when neither an override nor
        /// any sample supplies them.
        /// </summary>
        IDataType<TXType, TXSpanType> actualXMinimum;
        IDataType<TXType, TXSpanType> actualXMaximum;
        IDataType<TYType, TYSpanType> actualYMinimum;
        IDataType<TYType, TYSpanType> actualYMaximum;

        /// <summary>
        /// Caller overrides; null means the bound comes from the samples.
        /// </summary>
        IDataType<TXType, TXSpanType> xMinimum = null;
        IDataType<TXType, TXSpanType> xMaximum = null;
        IDataType<TYType, TYSpanType> yMinimum = null;
        IDataType<TYType, TYSpanType> yMaximum = null;
 
        /// <summary>
        /// Returns the index of the last sample whose X is at most value, or -1 when there is none.
        /// The loop narrows from and to until from is the first index whose X exceeds value.
        /// Example with X = 1, 3, 5 and value 4: i = 1 (3 at most 4) sets from = 2; i = 2 (5 above
        /// 4) sets to = 2; the check below then steps back to 1.
        /// </summary>
        public int IndexBefore(IDataType<TXType, TXSpanType> value)
        {
            int from = 0;
            int to = Samples.Count;
            while (from < to)
            {
                int i = (from + to) / 2;
                if(Samples[i].X.LessThanOrEqual(value))
                {
                    from = i + 1;
                }
                else
                {
                    to = i;
                }
            }

            // When every sample is less than or equal to value, from equals Count and the last
            // index is returned; with no samples that is -1.
            if (from < Samples.Count)
            {
                if (!Samples[from].X.LessThanOrEqual(value))
                {
                    --from;
                }
                return from;
            }

            return from - 1;
        }

        /// <summary>
        /// Returns the first index whose X exceeds value, but searches only up to Count - 1, so
        /// when no sample exceeds value the last index comes back; -1 only for an empty series.
        /// Example with X = 1, 3, 5: value 4 gives 2, value 6 also gives 2, value 0 gives 0.
        /// </summary>
        public int IndexAfter(IDataType<TXType, TXSpanType> value)
        {
            int from = 0;
            int to = Samples.Count - 1;
            while (from < to)
            {
                int i = (from + to) / 2;
                if (Samples[i].X.LessThanOrEqual(value))
                {
                    from = i + 1;
                }
                else
                {
                    to = i;
                }
            }

            if (from < Samples.Count)
            {
                return from;
            }

            return -1;
        }

        /// <summary>
        /// Returns the largest absolute x value for this series.
        /// </summary>
        public IDataType<TXType, TXSpanType> LargestDisplayXValue
        {
            get
            {
                UpdateMinMax();
                // Compares absolute values, so x bounds of -7 and 3 compare 7 with 3; a null bound
                // passes null into Max.
                return DataTypeMethods<TXType, TXSpanType>.Max(actualXMinimum?.Abs(), actualXMaximum?.Abs());
            }
        }

        /// <summary>
        /// Returns the largest absolute y value for this series.
        /// </summary>
        public IDataType<TYType, TYSpanType> LargestDisplayYValue
        {
            get
            {
                UpdateMinMax();
                return DataTypeMethods<TYType, TYSpanType>.Max(actualYMinimum?.Abs(), actualYMaximum?.Abs());
            }
        }

        /// <summary>
        /// Starts true so the first read computes the bounds.
        /// </summary>
        private bool minMaxDirty = true;
        protected override void OnDataChanged(NotifyCollectionChangedEventArgs e)
        {
            // Any change to the sample list marks the bounds for a full rescan on the next read,
            // even if min and max are unaffected.
            this.minMaxDirty = true;
        }

        /// <summary>
        /// Each of the four Actual getters may trigger a full scan of the samples.
        /// </summary>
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

        /// <summary>
        /// Setting an override, even to null, only marks the cache dirty; the new bound is applied
        /// at the next read.
        /// </summary>
        public IDataType<TXType, TXSpanType> XMinimum
        {
            get { return xMinimum; }
            set
            {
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
        /// Rebuilds all four bounds together: overrides are copied first, then one pass over the
        /// samples folds each sample's X and Y into only those bounds that have no override.
        /// Example: with YMaximum set to 10 and sample Y values 2 and 12, the actual maximum stays
        /// 10.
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
                {
                    actualXMinimum = xMinimum;
                }

                if (xMaximum != null)
                {
                    actualXMaximum = xMaximum;
                }

                if (yMinimum != null)
                {
                    actualYMinimum = yMinimum;
                }

                if (yMaximum != null)
                {
                    actualYMaximum = yMaximum;
                }

                // The scan is skipped when all four bounds are overridden.
                if (xMinimum == null || xMaximum == null || yMinimum==null || yMaximum==null)
                {
                    for (int i = 0; i < Samples.Count; ++i)
                    {
                        ValueData<TXType, TXSpanType, TYType, TYSpanType> sample = Samples[i];
                        if (xMinimum == null)
                        {
                            actualXMinimum = DataTypeMethods<TXType, TXSpanType>.Min(sample.X, actualXMinimum);
                        }

                        if (xMaximum == null)
                        {
                            actualXMaximum = DataTypeMethods<TXType, TXSpanType>.Max(sample.X, actualXMaximum);
                        }

                        if (yMinimum == null)
                        {
                            actualYMinimum = DataTypeMethods<TYType, TYSpanType>.Min(sample.Y, actualYMinimum);
                        }

                        if (yMaximum == null)
                        {
                            actualYMaximum = DataTypeMethods<TYType, TYSpanType>.Max(sample.Y, actualYMaximum);
                        }
                    }
                }

                // Cleared only after all four bounds are rebuilt.
                minMaxDirty = false;
            }
        }
    }
}
