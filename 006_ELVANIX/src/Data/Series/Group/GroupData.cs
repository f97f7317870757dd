/*
 * A named sample for grouped charts that holds a value and an optional brush. Setting Name or
 * Value raises PropertyChanged with that property's name, even when the new value equals the old
 * one. Setting Brush and running the constructor raise nothing.
 */
#region

using System.ComponentModel;
using ELVANIX.Data.Series.Interface;
using ELVANIX.Data.Type;

#endregion

namespace ELVANIX.Data.Series.Group
{
    public class GroupData<TType, TSpanType> : INotifyPropertyChanged, INamedData
    {
        private string name;
        private IDataType<TType, TSpanType> value;
        /// <summary>
        /// The explicit event accessors add and remove handlers on this delegate, and the setters
        /// invoke it only when at least one handler is attached.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        /// <summary>The brush the sample is drawn with; null draws it as its series.</summary>
        public System.Windows.Media.Brush Brush { get; set; }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;

                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        public IDataType<TType, TSpanType> Value
        {
            get
            {
                return value;
            }

            set
            {
                this.value = value;

                if (propertyChanged != null)
                {
                    propertyChanged(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }

        /// <summary>
        /// Stores Name and Value as given and accepts null for either.
        /// </summary>
        public GroupData(string name,
            IDataType<TType, TSpanType> value)
        {
            this.name = name;
            this.value = value;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                propertyChanged += value;
            }

            remove
            {
                propertyChanged -= value;
            }
        }

        #endregion
    }
}
