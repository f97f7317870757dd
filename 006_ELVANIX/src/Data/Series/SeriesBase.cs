/*
 * Holds what every chart series shares: a fill brush, an outline pen and an observable list of
 * samples of type T. It watches that list and forwards each change to the abstract OnDataChanged,
 * where subclasses mark cached values stale.
 */
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace ELVANIX.Data.Series
{
    public abstract class SeriesBase<T>
    {
        public Brush Brush
        {
            get 
            {
                return brush; 
            }
            set 
            {
                brush = value; 
            }
        }

        public Pen Pen
        {
            get
            {
                return pen; 
            }
            set 
            {
                pen = value; 
            }
        }

        /// <summary>
        /// Never null: assigning null installs an empty list. The handler moves from the old list
        /// to the new one, so only the current list reports changes.
        /// </summary>
        public ObservableCollection<T> Samples
        {
            get
            {
                return samples;
            }
            set
            {
                samples.CollectionChanged -= OnSamplesChanged;
                if (value == null)
                {
                    samples = new ObservableCollection<T>();
                }
                else
                {
                    samples = value;
                }
                samples.CollectionChanged += OnSamplesChanged;
            }
        }

        /// <summary>
        /// Both default to black; the pen is 1.0 wide.
        /// </summary>
        private Brush brush = Brushes.Black;
        private Pen pen = new Pen(Brushes.Black, 1.0);

        private ObservableCollection<T> samples = new ObservableCollection<T>();

        internal SeriesBase()
        {
            samples.CollectionChanged += OnSamplesChanged;
        }

        private void OnSamplesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnDataChanged(e);
        }

        protected abstract void OnDataChanged(NotifyCollectionChangedEventArgs e);
    }
}
