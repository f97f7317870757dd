/*
 * One row of a shopping list: it shows a product's shopping_list_text and forwards its up, down
 * and remove buttons as events, leaving the list change itself to whoever subscribes. ShowArrows
 * picks which arrow buttons appear from the product's position in the shared shopping list, so
 * MyProduct and MyDataSource must be set before it is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlShoppingListItem.xaml 
    /// </summary>
    public partial class CtrlShoppingListItem : UserControl
    {
        #region Events
        /// <summary>
        /// Each is raised with this control as sender, so a handler can reach MyProduct; with no
        /// subscriber a click does nothing.
        /// </summary>
        public event EventHandler EventMovedUp;
        public event EventHandler EventMovedDown;
        public event EventHandler EventRemoved;
        #endregion

        #region Public members
        Product mProduct = null;
        SimpleViewModel mDataSource = null;

        public Product MyProduct
        {
            get { return mProduct; }
            set { mProduct = value; }
        }
        public SimpleViewModel MyDataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }

        public bool ShowArrows
        {
            set
            {
                if (value == true)
                {
                    gridArrows.Visibility = Visibility.Visible;
                    // Position comes from GlobalHelper.Managers.Product.shopping_list while the
                    // upper bound uses the data source's list count: with 4 items, index 0 hides
                    // the up button and index 3 hides the down button.
                    if (GlobalHelper.Managers.Product.shopping_list.IndexOf(mProduct) == 0)
                        btnMoveUp.Visibility = Visibility.Hidden;
                    if (GlobalHelper.Managers.Product.shopping_list.IndexOf(mProduct) >= (mDataSource.ShoppingList.Count - 1))
                        btnMoveDown.Visibility = Visibility.Hidden;
                }
                else
                    gridArrows.Visibility = Visibility.Hidden;
            }
        }
        #endregion


        #region Initialization
        public CtrlShoppingListItem()
        {
            InitializeComponent();
        }
        public CtrlShoppingListItem(Product p, SimpleViewModel ds)
        {
            try
            {
                InitializeComponent();

                // A null product leaves MyProduct, MyDataSource and the name text empty.
                if (p != null)
                {
                    mProduct = p;
                    mDataSource = ds;
                    tbName.Text = p.OriginalProduct.shopping_list_text;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region Event handling
        private void btnMoveUp_Click(object sender, RoutedEventArgs e)
        {
            if (EventMovedUp != null)
                EventMovedUp(this, EventArgs.Empty);
        }
        private void btnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            if (EventMovedDown != null)
                EventMovedDown(this, EventArgs.Empty);
        }
        /// <summary>
        /// Remove reacts to the left mouse button going down rather than to a click.
        /// </summary>
        private void btnRemove_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (EventRemoved != null)
                EventRemoved(this, EventArgs.Empty);
        }
        #endregion
    }
}
