using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RM
{
    /// <summary>
    /// The element and attribute names of a VMall store file's map: a shop names its alleys, each
    /// alley has a name, a status and a base name.
    /// </summary>
    public static class GlobalConst
    {
        public const string S_NODE_Name = "Name";
        public const string S_NODE_Alleys = "Alleys";
        public const string S_NODE_AlleyNodeName = "Alley";
        public const string S_NODE_Status = "Status";
        public const string S_PRAM_Zh = "Zh";
        public const string S_PRAM_BaseName = "BaseName";
        public const string S_PRAM_HeaderColor = "HeaderColor";
        public const string S_PRAM_Code = "Code";
        public const string S_VALUE_Disabled = "Disabled";
    }

    /// <summary>
    /// The store the VMall setup works on: its shopping list and its manufacturer's promotions, read
    /// from the store's UIScenariosVmall element (Products/Product, Promotions/Promotion).
    /// </summary>
    public class ProductManager
    {
        public ProductManager(XElement xScenarios)
        {
            shopping_list = xScenarios.GetElements("Products/Product").Select(x => new Product(x)).ToList();
            manufacturer = new Manufacturer(xScenarios);
        }

        public List<Product> shopping_list { get; private set; }

        public Manufacturer manufacturer { get; private set; }
    }

    public class Manufacturer
    {
        readonly List<Promotion> promotions;

        public Manufacturer(XElement xScenarios)
        {
            promotions = xScenarios.GetElements("Promotions/Promotion").Select(x => new Promotion(x)).ToList();
        }

        public List<Promotion> Promotions
        {
            get { return promotions; }
        }

        public Promotion GetPromotionById(string id)
        {
            return promotions.FirstOrDefault(p => p.Id == id);
        }
    }

    /// <summary>A promotion the game announces, every AnnounceFrequency seconds.</summary>
    public class Promotion
    {
        readonly XElement xe;

        public Promotion(XElement xe)
        {
            this.xe = xe;
        }

        public string Id
        {
            get { return (string)xe.Attribute("Id"); }
        }

        public string Name
        {
            get { return (string)xe.Attribute("Name"); }
        }

        public int AnnounceFrequency
        {
            get { return (int?)xe.Attribute("AnnounceFrequency") ?? 0; }
            // Written into the store's element, so the frequency chosen in the setup goes with the parameter's UICONFIGURATION
            set { xe.SetAttributeValue("AnnounceFrequency", value); }
        }
    }

    /// <summary>
    /// A product of the shopping list: its element in the store file (with the Location of the shop
    /// that sells it) and the product as the store names it.
    /// </summary>
    public class Product
    {
        public Product(XElement xe)
        {
            this.xe = xe;
            OriginalProduct = new StoreProduct { shopping_list_text = (string)xe.Attribute("Name") };
        }

        public XElement xe { get; private set; }

        public StoreProduct OriginalProduct { get; private set; }

        public override string ToString()
        {
            return OriginalProduct.shopping_list_text;
        }
    }

    public class StoreProduct
    {
        public string shopping_list_text { get; set; }
    }

    /// <summary>The shopping list being set up.</summary>
    public class SimpleViewModel
    {
        public SimpleViewModel(ProductManager products)
        {
            ShoppingList = products.shopping_list;
        }

        public List<Product> ShoppingList { get; private set; }
    }

    /// <summary>The store being set up, for the controls of the VMall setup.</summary>
    public static class GlobalHelper
    {
        /// <summary>
        /// The stores folder of the manager's data (RM_Config.DataFolder/Stores); it starts with the
        /// stores shipped in the program's Data/Stores.
        /// </summary>
        public static string StoresFolder
        {
            get
            {
                string folder = Path.Combine(RM_Config.DataFolder, "Stores");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                    string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Stores");
                    if (Directory.Exists(shipped))
                        foreach (string file in Directory.GetFiles(shipped, "*.xml"))
                            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                }
                return folder;
            }
        }

        public static class Managers
        {
            public static ProductManager Product { get; set; }
        }
    }

    /// <summary>The payload of a drag in the VMall setup.</summary>
    public class ItemsToDrag
    {
    }
}
