namespace RM
{
    using Acme.Common.Infrastructure;

    /// <summary>
    /// Represent objects within shopping.
    /// </summary>
    public class PlaceInShoppingCenter : ObservableObject
    {
        /// <summary>
        /// Indicating if visible.
        /// </summary>
        private bool isVisible;

        /// <summary>
        /// Indicating if this is selected.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Coordinate x.
        /// </summary>
        private int x;

        /// <summary>
        /// Coordinate y.
        /// </summary>
        private int y;

        /// <summary>
        /// Counter.
        /// </summary>
        private int visitsCounter;

        /// <summary>
        /// Indicating if case is visible.
        /// </summary>
        private bool isCaseVisible;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlaceInShoppingCenter"/> class.
        /// </summary>
        /// <param name="x">Specifies value of x.</param>
        /// <param name="y">Spesifies value of y.</param>
        public PlaceInShoppingCenter(int x, int y)
        {
            // Writes the field directly and raises no notification. The other initial values go
            // through their setters, which notify, but nothing can be subscribed yet during
            // construction.
            this.isVisible = true;
            this.IsCaseVisible = true;
            this.X = x;
            this.Y = y;
            // A new place always starts with zero visits, whatever the coordinates.
            this.VisitsCounter = 0;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PlaceInShoppingCenter"/> is needed to present on screen.
        /// </summary>
        /// <value><c>true</c> if this object is visible on screen; otherwise, <c>false</c>.</value>
        public bool IsVisible
        {
            get
            {
                return this.isVisible;
            }

            set
            {
                // The setter notifies even when the value is unchanged, so every assignment
                // refreshes bindings.
                this.isVisible = value;
                // The notified name must match the property name exactly; renaming the property
                // without this string leaves bindings stale.
                this.NotifyPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PlaceInShoppingCenter"/> is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                this.isSelected = value;
                this.NotifyPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Gets or sets the x coordinate.
        /// </summary>
        /// <value>The x.</value>
        public int X
        {
            get
            {
                return this.x;
            }

            set
            {
                // X and Y notify separately, so a move that sets both raises two change
                // notifications.
                this.x = value;
                this.NotifyPropertyChanged("X");
            }
        }

        /// <summary>
        /// Gets or sets the y coordinate.
        /// </summary>
        /// <value>The y.</value>
        public int Y
        {
            get
            {
                return this.y;
            }

            set
            {
                this.y = value;
                this.NotifyPropertyChanged("Y");
            }
        }

        /// <summary>
        /// Gets or sets the visits counter.
        /// </summary>
        /// <value>The visits counter.</value>
        public int VisitsCounter
        {
            get
            {
                return this.visitsCounter;
            }

            set
            {
                // Nothing limits the counter, so negative values are accepted as given.
                this.visitsCounter = value;
                this.NotifyPropertyChanged("VisitsCounter");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show case].
        /// </summary>
        /// <value><c>true</c> if [show case]; otherwise, <c>false</c>.</value>
        public bool IsCaseVisible
        {
            get
            {
                return this.isCaseVisible;
            }

            set
            {
                // Independent of IsVisible; both start true, and each is set and notified on its
                // own.
                this.isCaseVisible = value;
                this.NotifyPropertyChanged("IsCaseVisible");
            }
        }
    }
}
