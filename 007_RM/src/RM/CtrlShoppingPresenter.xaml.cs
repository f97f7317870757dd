namespace RM
{
    using System.Windows.Controls;
    using System.Windows;

    /// <summary>
    /// Used for show a Map of a Shopping Center.
    /// </summary>
    public partial class CtrlShoppingPresenter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlShoppingPresenter"/> class.
        /// </summary>
        public CtrlShoppingPresenter()
        {
            // Without a model the DataContext stays unset, so bindings resolve against a
            // DataContext inherited from the parent element.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlShoppingPresenter"/> class.
        /// </summary>
        /// <param name="model">Reference of <see cref="ShoppingPresenterViewModel"/> object.</param>
        public CtrlShoppingPresenter(ShoppingPresenterViewModel model)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent, so the bindings declared in XAML resolve against
            // the given model.
            this.DataContext = model;
        }
    }
}
