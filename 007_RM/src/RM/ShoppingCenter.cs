/*
 * Builds a shopping center's layout from XML. The center reads its id, name and shops, each shop
 * reads its own fields and its aisles, and each aisle reads its name, length and position. After
 * loading, the shops are reordered so that the shop with the longest aisle comes first.
 * ClearVisitCounters resets the visit count of every place across the nested Places rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace RM
{
    public class ShoppingCenter
    {
        int id;
        List<Shop> shops;
        string name;
        List<List<PlaceInShoppingCenter>> places;
        public ShoppingCenter(XElement xShoppingCenter)
        {
            Shops = new List<Shop>();
            xShoppingCenter.GetInt("Id", int.MinValue, x => Id = x);
            xShoppingCenter.GetString("Name", "NoName", x => Name = x);
            xShoppingCenter.GetElements("Shop", xShop => Shops.Add(new Shop(xShop)));
            // OrderByDescending is stable, so shops with equal MaxAisleLength keep their XML
            // order: max lengths 3, 8, 8 become the two 8s in file order, then 3. The sort builds
            // a new list that replaces the one filled above.
            Shops = Shops.OrderByDescending(s => s.MaxAisleLength).ToList();
        }

        public int Id { get; set; }
        public List<Shop> Shops { get; set; }
        public string Name { get; set; }
        public List<List<PlaceInShoppingCenter>> Places { get; set; }

        public void ClearVisitCounters()
        {
            // SelectMany flattens the rows, so every place in every row is reset in one pass.
            foreach (var place in Places.SelectMany(p => p))
            {
                place.VisitsCounter = 0;
            }
        }
    }

    /// <summary>
    /// A shop read from one Shop element, whose aisles stay in file order unless the Aisles element
    /// sets ReverseAisleOrder.
    /// </summary>
    public class Shop
    {
        int maxAisleLength;
        List<Aisle> aisles;
        int id;
        string name;

        public Shop(XElement xShop)
        {
            aisles = new List<Aisle>();
            xShop.GetInt("Id", 0, v => Id = v);
            xShop.GetString("Name", "NoName", v => Name = v);
            xShop.GetString("Category", "", v => Category = v);
            xShop.GetInt("X", 0, v => X = v);
            xShop.GetInt("Y", 0, v => Y = v);
            var elements = xShop.GetElements("Aisles/Aisle");
            foreach (XElement e in elements)
            {
                // Each aisle is given the shop's Background value as it stands at this point in
                // the constructor.
                aisles.Add(new Aisle(e, Background));
            }
            var reverseAisleOrder = xShop.GetValue("Aisles", "ReverseAisleOrder", false);
            if (reverseAisleOrder)
            {
                // The reversal is done in place after all aisles are read, so aisles A, B, C
                // become C, B, A. It does not change the maximum computed below.
                Aisles.Reverse();
            }
            // The result is zero when there are no aisles, because Max throws on an empty
            // sequence. Aisles of length 4 and 9 give 9. The value is computed once here, so a
            // later change to Aisles or to an aisle's Length does not update it.
            MaxAisleLength = aisles.Count == 0 ? 0 : aisles.Max(a => a.Length);
        }

        public int MaxAisleLength
        {
            get { return maxAisleLength; }
            set { maxAisleLength = value; }
        }

        public List<Aisle> Aisles
        {
            get { return aisles; }
            set { aisles = value; }
        }

        // The kind of shop, by which the shopping replay lists the shops
        public string Category { get; set; }

        // Where the shopping replay writes the shop's name
        public int X { get; set; }
        public int Y { get; set; }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The colours are named as WPF names them, so that a binding turns each into its brush.
        /// This palette is static, so it is shared by every shop, and a set replaces it for all of
        /// them.
        /// </summary>
        static string[] availableColors = new string[]
        {
            "DarkRed",
            "DarkGreen",
            "DarkBlue"
        };

        public static string[] AvailableColors
        {
          // The getter hands out the shared array itself, so changing one element changes it for
          // every shop.
          get {
            return availableColors;
          }
          set {
            availableColors = value;
          }
        }

        string background;

        public string Background
        {
            get { return background; }
            set { background = value; }
        }
    }

    public class Aisle
    {
        int length;
        string name;
        string background;

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        /// <summary>
        /// Background is stored as passed, so the aisle keeps that value even if the shop's
        /// Background is changed later.
        /// </summary>
        public Aisle(XElement xAisle, string background)
        {
            xAisle.GetString("Name", "NoName", v => Name = v);
            xAisle.GetInt("Length", 0, v => Length = v);
            xAisle.GetInt("X", 0, v => X = v);
            xAisle.GetInt("Y", 0, v => Y = v);
            Background = background;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        // Where the shopping replay draws the aisle, from its top
        public int X { get; set; }
        public int Y { get; set; }

        public string Background
        {
            get { return background; }
            set { background = value; }
        }
    }
}
