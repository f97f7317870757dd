/*
 * A series of named group samples that works out its own y range. It watches both the sample
 * collection and each sample's property changes, and marks the range dirty on any change. The
 * actual minimum and maximum are computed lazily on first read after such a change. Fixed YMinimum
 * or YMaximum values override the computed ends.
 */
#region

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Data.Series.Group
{
    public class GroupSeries<TType,TSpanType> : SeriesBase<GroupData<TType,TSpanType>>,
            IGroupXAxisSeries,
            ISampleYAxisSeries<IDataType<TType,TSpanType>>
    {
        protected override void OnDataChanged(NotifyCollectionChangedEventArgs e)
        {
            // Handlers are moved from removed samples to added ones, so edits to a sample in the
            // series mark the range dirty.
            if (e.OldItems != null)
            {
                foreach (GroupData<TType, TSpanType> data in e.OldItems)
                {
                    data.PropertyChanged -= OnDataPropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (GroupData<TType, TSpanType> data in e.NewItems)
                {
                    data.PropertyChanged += OnDataPropertyChanged;
                }
            }
            minMaxDirty = true;
        }

        private void OnDataPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            minMaxDirty = true;
        }

        public IDataType<TType, TSpanType> ActualYMinimum
        {
            get
            {
                UpdateMinMax();
                return actualMinimum;
            }
        }

        public IDataType<TType, TSpanType> ActualYMaximum
        {
            get
            {
                UpdateMinMax();
                return actualMaximum;
            }
        }

        public IDataType<TType, TSpanType> YMinimum
        {
            get { return yMinimum; }
            set
            {
                minMaxDirty = true;
                yMinimum = value;
            }
        }

        public IDataType<TType, TSpanType> YMaximum
        {
            get { return yMaximum; }
            set
            {
                minMaxDirty = true;
                yMaximum = value;
            }
        }

        /// <summary>
        /// This runs only while the range is dirty. It resets both ends to null first, so an empty
        /// series reports null even when fixed limits are set.
        /// </summary>
        private void UpdateMinMax()
        {
            if (minMaxDirty)
            {
                actualMinimum = null;
                actualMaximum = null;

                if (Samples.Count > 0)
                {
                    if (yMinimum != null)
                    {
                        actualMinimum = yMinimum;
                    }
                    if (yMaximum != null)
                    {
                        actualMaximum = yMaximum;
                    }

                    // An end with a fixed limit keeps that limit, and the other end is folded over
                    // every sample's value, starting from null.
                    foreach (GroupData<TType, TSpanType> sample in Samples)
                    {
                        if (yMinimum == null)
                        {
                            actualMinimum = DataTypeMethods<TType, TSpanType>.Min(sample.Value, actualMinimum);
                        }

                        if (yMaximum == null)
                        {
                            actualMaximum = DataTypeMethods<TType, TSpanType>.Max(sample.Value, actualMaximum);
                        }
                    }
                }

                minMaxDirty = false;
            }
        }

        private Boolean minMaxDirty = true;

        private IDataType<TType, TSpanType> actualMinimum;
        private IDataType<TType, TSpanType> actualMaximum;
        private IDataType<TType, TSpanType> yMinimum;
        private IDataType<TType, TSpanType> yMaximum;

        public IDataType<TType, TSpanType> LargestDisplayYValue
        {
            get
            {
                UpdateMinMax();
                // This takes the larger absolute value of the two ends; for a range of -7 to 3 it
                // gives 7. The null-conditional calls pass null when the series is empty.
                return DataTypeMethods<TType, TSpanType>.Max(actualMinimum?.Abs(), actualMaximum?.Abs());
            }
        }

        public String LargestDisplayXValue
        {
            get
            {
                // This returns the same fixed text for every series, whatever its samples.
                return "Bobbins";
            }
        }
    }
}
