using System.ComponentModel;

namespace Acme.Common.Infrastructure
{
    ///<summary>
    /// Base class which represent an observable object that can notify about its property changes.
    ///</summary>
    public class ObservableObject : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// occurred when every property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Raises PropertyChanged for the named property.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
