/*
 * A WPF control for editing a virtual mall store's shopping list. Its combo box lists the XML
 * store files in the stores folder. Choosing a store loads that file's UIScenariosVmall element,
 * copying it into the game parameter's UICONFIGURATION when one exists. From that element it
 * builds the global ProductManager and a SimpleViewModel, and fills the shopping list, the
 * promotion controls and one tab per shop. Selecting a tab or a product shows a shop map. The move
 * buttons reorder the list box, the view model's list and the products' XML elements together, so
 * they rely on a store having been loaded first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.IO;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml.Linq;
using WinForms = System.Windows.Forms;

using Ipc;
using System.ComponentModel;

namespace RM
{
    public partial class ParamVMallShoppingList : UserControl
    {
        XElement _xDocPreferences = null;
        SimpleViewModel _simpleViewModel;
        public string PathVMallData { get; set; }
        /// <summary>
        /// Cleared to an empty string whenever the store or the parameter changes.
        /// </summary>
        string _LastCategory = "";
        bool _bCreated = false;
        /// <summary>
        /// Must be assigned before initData runs, because initData lists this folder.
        /// </summary>
        string _strStoresFolder = "";

        RM_GameParam _param;
        public RM_GameParam Param
        {
            get { return _param; }
            set
            {
                // Detaching from the old parameter before attaching to the new one keeps only the
                // current parameter raising Param_PropertyChanged. Setting the same object again
                // still leaves exactly one handler.
                if (null != _param)
                    _param.PropertyChanged -= new PropertyChangedEventHandler(Param_PropertyChanged);
                if (null != value)
                    value.PropertyChanged += new PropertyChangedEventHandler(Param_PropertyChanged);
                _param = value;
            }
        }

        public ParamVMallShoppingList()
        {
            InitializeComponent();
            _strStoresFolder = GlobalHelper.StoresFolder;
            initData();
        }

        /// <summary>
        /// Chaining to the parameterless constructor fills the combo before the parameter is
        /// attached. The parameter is also published on App.GameParam, which UserControl_Loaded
        /// reads.
        /// </summary>
        public ParamVMallShoppingList(RM_GameParam param)
            : this()
        {
            Param = param;
            ((App)Application.Current).GameParam = param;
        }

        /// <summary>
        /// The tabs are cleared and rebuilt for the new selection.
        /// </summary>
        private void cmbStores_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With a null sender this only clears _LastCategory and never removes a combo item.
            Param_PropertyChanged(null, null);
            // Clearing every tab first means SelectStore's header-template filter has nothing left
            // to keep.
            tabControlShops.Items.Clear();
            SelectStore();
            OnSelectedShop(null, null); // default selection for shop will be first in shops collection
        }

        private void collectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBoxItem cmbi = cmbStores.SelectedItem as ComboBoxItem;
            if (cmbi != null)
            {
                string strStore = cmbi.Content.ToString();
                string strIdStoreFilePath = Path.Combine(_strStoresFolder, strStore + ".xml");
                if (Directory.Exists(_strStoresFolder))
                {
                    // Without a file named exactly after the store, the first file that GetFiles
                    // returns whose name starts with the store name is used. Its scenarios are
                    // appended to the app parameter's configuration as a new UIScenariosVmall
                    // element.
                    if (!File.Exists(strIdStoreFilePath))
                    {
                        App app = System.Windows.Application.Current as App;
                        if ((app.GameParam != null) && (app.GameParam.UICONFIGURATION != null))
                        {
                            string[] strDirFiles = Directory.GetFiles(_strStoresFolder, strStore + "*.xml", SearchOption.TopDirectoryOnly);
                            if (strDirFiles.Length > 0)
                            {
                                XDocument xDoc = XDocument.Load(strDirFiles[0]);
                                if (xDoc != null)
                                {
                                    app.GameParam.UICONFIGURATION.Add(new XElement("UIScenariosVmall", xDoc.Root.Element("UIScenariosVmall").Elements()));
                                }
                            }
                        }
                    }
                    // Only an existing UIScenariosVmall element is overwritten. ReplaceAll drops
                    // its previous children and attributes and copies in the file's UIScenariosVmall children.
                    if ((Param != null) && (Param.UICONFIGURATION != null) && (File.Exists(strIdStoreFilePath)))
                    {
                        XDocument xDoc = XDocument.Load(strIdStoreFilePath);
                        XElement xData = Param.UICONFIGURATION.Element("UIScenariosVmall");
                        if ((xDoc != null) && (xData != null))
                        {
                            xData.ReplaceAll(xDoc.Root.Element("UIScenariosVmall").Elements());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A store choice calls this with nulls and only resets the category. When the parameter
        /// itself changes, the selected store is removed from the combo when no tab header equals its
        /// text exactly.
        /// </summary>
        void Param_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _LastCategory = "";
            var item = cmbStores.SelectedItem as ComboBoxItem;
            if (item != null && sender != null)
            {
                var header = item.Content.ToString();
                // All returns true when there are no tabs, so an empty tab control also removes
                // the store. The match is exact, so a header of "Mall " does not match "Mall".
                if (tabControlShops.Items.Cast<TabItem>().All(tab => tab.Header.ToString() != header))
                {
                    cmbStores.Items.Remove(item);
                }
            }
        }

        // The combo offers each store file of the stores folder.
        void initData()
        {
            foreach (string file in Directory.GetFiles(_strStoresFolder, "*.xml"))
                cmbStores.Items.Add(new ComboBoxItem { Content = Path.GetFileNameWithoutExtension(file) });
            // Set once the combo has been filled.
            _bCreated = true;
        }

        private void borderItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;

            var product = border.DataContext as ItemsToDrag;

            // DoDragDrop does not return until the drag ends, and it offers only a copy of the
            // border's ItemsToDrag.
            DataObject dataObject = new DataObject(product);
            DragDrop.DoDragDrop(border, dataObject, DragDropEffects.Copy);
        }

        private void borderItem_DragEnter(object sender, DragEventArgs e)
        {
            // The copy effect is allowed only when the payload holds an ItemsToDrag.
            ItemsToDrag val = e.Data.GetData(typeof(ItemsToDrag)) as ItemsToDrag;
            if (val == null)
                e.Effects = DragDropEffects.None;
            else
                e.Effects = DragDropEffects.Copy;
        }

        private void Border_PreviewDrop(object sender, DragEventArgs e)
        {
            borderMarker.Visibility = Visibility.Collapsed;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            borderMarker.Visibility = Visibility.Collapsed;
            var toItem = sender as ContentPresenter;
            var fromItem = e.Data.GetData(typeof(System.Windows.Controls.ContentPresenter)) as ContentPresenter;
            // A copy is reported only when both the drop target and the payload are
            // ContentPresenters.
            if (fromItem == null || toItem == null)
                return;

            e.Effects = DragDropEffects.Copy;
        }

        void SelectStore()
        {
            _LastCategory = "";
            // Walking backwards lets RemoveAt run without shifting the tabs that are still to be
            // visited. Tabs that use the headerTemplate resource are kept.
            for (int index = tabControlShops.Items.Count - 1; index >= 0; index--)
            {
                var tabItem = tabControlShops.Items[index] as TabItem;
                if (tabItem != null && tabItem.HeaderTemplate != tabControlShops.Resources["headerTemplate"])
                    tabControlShops.Items.RemoveAt(index);
            }

            if (!Directory.Exists(_strStoresFolder))
            {
                Directory.CreateDirectory(_strStoresFolder);
            }
            if (Directory.Exists(_strStoresFolder))
            {
                spPromotions.Children.Clear();
                lbShoppingList.Items.Clear();
                // The chosen store's shopping list, promotions and shops; kept in the game's parameter
                // when it holds the store's scenarios.
                var cmbi = cmbStores.SelectedItem as ComboBoxItem;
                string strStoreFilePath = cmbi == null ? null : Path.Combine(_strStoresFolder, cmbi.Content + ".xml");
                if (strStoreFilePath != null && File.Exists(strStoreFilePath))
                {
                    XElement xScenarios = XDocument.Load(strStoreFilePath).Root.Element("UIScenariosVmall");
                    XElement xData = (Param != null && Param.UICONFIGURATION != null) ? Param.UICONFIGURATION.Element("UIScenariosVmall") : null;
                    // When the parameter already holds UIScenariosVmall, its children are replaced
                    // by the file's, and that element is used from then on. The managers are then
                    // built on the parameter's configuration rather than on the loaded document.
                    if (xData != null)
                    {
                        xData.ReplaceAll(xScenarios.Elements());
                        xScenarios = xData;
                    }
                    // This replaces the global product manager, so other users of
                    // GlobalHelper.Managers see the newly chosen store.
                    GlobalHelper.Managers.Product = new ProductManager(xScenarios);
                    _simpleViewModel = new SimpleViewModel(GlobalHelper.Managers.Product);
                    foreach (Product product in _simpleViewModel.ShoppingList)
                        lbShoppingList.Items.Add(product);
                    foreach (Promotion promotion in GlobalHelper.Managers.Product.manufacturer.Promotions)
                        spPromotions.Children.Add(new CtrlPromotion(promotion.Name, promotion.Id) { MyAnnounceFrequency = promotion.AnnounceFrequency });
                    // Each tab's header is the shop's Name attribute, and its Tag keeps the shop
                    // element that OnSelectedShop turns into a map.
                    foreach (XElement xShop in xScenarios.GetElements("Shops/Shop"))
                        tabControlShops.Items.Add(new TabItem { Header = xShop.Element(GlobalConst.S_NODE_Name).Attribute(GlobalConst.S_PRAM_Zh).Value, Tag = xShop });
                }
            }

            // Selecting the first product raises lbShoppingList_SelectionChanged, which can move
            // the tabs to that product's location.
            lbShoppingList.SelectedIndex = 0;
        }

        private void OnSelectedShop(object sender, SelectionChangedEventArgs e)
        {
            // Only one map is shown at a time.
            ugridShops.Children.Clear();
            // The map of the selected shop, else of the first
            var tab = (tabControlShops.SelectedItem ?? (tabControlShops.Items.Count > 0 ? tabControlShops.Items[0] : null)) as TabItem;
            if (tab != null && tab.Tag is XElement)
                ugridShops.Children.Add(new CtrlVMallMapShop((XElement)tab.Tag, Colors.WhiteSmoke, Colors.LightSteelBlue, Colors.LightGray));
        }

        #region Helper Methods

        private void lbShoppingList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var listbox = sender as ListBox;
            var item = listbox.SelectedItem;
            var product = item as Product;

            if (product != null &&
                product.xe != null &&
                null != product.xe.Attribute("Location"))
            {
                // A location of "None" leaves the current tab unchanged.
                var location = product.xe.Attribute("Location").Value;
                if (location != "None")
                {
                    SelectTab(location);
                }
            }
        }

        private void SelectTab(string strOption)
        {
            foreach (TabItem ti in tabControlShops.Items)
            {
                var s = ti.Header.ToString();
                // A match is either equality or containment in either direction. Every match
                // overwrites the selection, so the last matching tab wins. For example, the
                // location "Food" matches both "Food Court" and "Fast Food", and the later tab is
                // chosen. A tab with an empty header matches every location.
                if (s == strOption || s.Contains(strOption) || strOption.Contains(s))
                {
                    tabControlShops.SelectedIndex = tabControlShops.Items.IndexOf(ti);
                }
            }
        }

        #endregion

        #region Event Methods

        private void btnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            var item = lbShoppingList.SelectedItem as Product;
            // The last item cannot move down. With three items and index 1 selected, the item goes
            // to index 2.
            if (item != null && lbShoppingList.SelectedIndex < lbShoppingList.Items.Count - 1)
            {
                int index = lbShoppingList.SelectedIndex;
                lbShoppingList.Items.Remove(item);
                lbShoppingList.Items.Insert(index + 1, item);
                // Remove and Insert clear the selection, so it is restored before the view model
                // and the XML are synchronised.
                lbShoppingList.SelectedItem = item;
                MoveInList(item, index + 1);
            }
        }

        private void btnMoveUp_Click(object sender, RoutedEventArgs e)
        {
            var item = lbShoppingList.SelectedItem as Product;
            if (item != null && lbShoppingList.SelectedIndex > 0)
            {
                int index = lbShoppingList.SelectedIndex;
                lbShoppingList.Items.Remove(item);
                lbShoppingList.Items.Insert(index - 1, item);
                lbShoppingList.SelectedItem = item;
                MoveInList(item, index - 1);
            }
        }

        // The shopping list and the store's products take the list's new order.
        void MoveInList(Product item, int index)
        {
            // This relies on SelectStore having set _simpleViewModel, and on the list box and the
            // ShoppingList holding the same products in the same order. It takes the product at
            // the target position before the move. For a down move in [A,B,C], A goes to index 1
            // with neighbour B, the list becomes [B,A,C], B's index is 0, and A's element goes
            // after B's. For an up move, C goes to index 1 with neighbour B, the list becomes
            // [A,C,B], B's index is 2, and C's element goes before B's.
            List<Product> list = _simpleViewModel.ShoppingList;
            Product neighbour = list[index];
            list.Remove(item);
            list.Insert(index, item);
            // Detaching first moves this very element; LINQ to XML would add a copy of an element
            // that still has a parent.
            item.xe.Remove();
            if (index > list.IndexOf(neighbour))
                neighbour.xe.AddAfterSelf(item.xe);
            else
                neighbour.xe.AddBeforeSelf(item.xe);
        }

        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // This enables the promotion and shop panels and rebuilds the map for the selected or
            // first shop.
            OnSelectedShop(null, null);
            spPromotions.IsEnabled = true;
            ugridShops.IsEnabled = true;
            OnSelectedShop(null, null);
        }

        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Border border = sender as Border;

            var product = border.DataContext as ItemsToDrag;

            // This behaves like borderItem_PreviewMouseDown and starts a copy drag of the border's
            // ItemsToDrag.
            DataObject dataObject = new DataObject(product);
            DragDrop.DoDragDrop(border, dataObject, DragDropEffects.Copy);
        }
    }
}
