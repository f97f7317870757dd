using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RM
{
    // The VMall's shopping replay: the shopping centres of the stores folder and the shopper's moves of the report
    public partial class RM_Report
    {
        // The shopper's moves the game reported
        XElement ShopperMoves
        {
            get { return ReportContent.Descendants("ShopperMoves").FirstOrDefault() ?? new XElement("ShopperMoves"); }
        }

        // The centre of the moves' ShoppingCenterID, else centre 3
        int ShoppingCenterID
        {
            get { return ShopperMoves.GetValue("ShopperMoves", "ShoppingCenterID", 3); }
        }

        // The shopper's moves on their shopping centre
        public ShopperActivityLog ShopperActivityLog
        {
            get { return new ShopperActivityLog(FillShoppingCenter(ShoppingCenterID), ShopperMoves); }
        }

        // The mall's own report of the session, when the game played is the VMall (its result is ReportData): what CtrlReportVMall shows; else null
        public RM_Report VMallReport
        {
            get
            {
                XElement data = ReportContent.Descendants("ReportData").FirstOrDefault();
                return data == null ? null : new RM_Report(Patient) { ReportContent = data.Parent, Session = Session, IdGameGlobal = IdGameGlobal };
            }
        }

        // The map of the session's store, the store file that holds the report's centre: its shops (UIScenariosVmall/Shops/Shop)
        public IEnumerable<XElement> StoreMap
        {
            get
            {
                XElement store = ShoppingCenterElement(ShoppingCenterID).Parent;
                return store == null ? Enumerable.Empty<XElement>() : store.GetElements("UIScenariosVmall/Shops/Shop");
            }
        }

        // The ShoppingCenter elements of the store files
        static IEnumerable<XElement> ShoppingCenters()
        {
            return Directory.GetFiles(GlobalHelper.StoresFolder, "*.xml").SelectMany(f => XDocument.Load(f).Descendants("ShoppingCenter"));
        }

        static XElement ShoppingCenterElement(int id)
        {
            return ShoppingCenters().FirstOrDefault(c => (int?)c.Element("Id") == id) ?? new XElement("ShoppingCenter", new XElement("Id", id));
        }

        public static ShoppingCenter FillShoppingCenter(int id)
        {
            return new ShoppingCenter(ShoppingCenterElement(id));
        }

        public static IEnumerable<Shop> FillShops(int centerId)
        {
            return FillShoppingCenter(centerId).Shops;
        }

        // The centre's areas (Areas/Area@X@Y), where the shopper's visits are counted
        public static IEnumerable<XElement> FillAreas(int centerId)
        {
            return ShoppingCenterElement(centerId).GetElements("Areas/Area");
        }

        public static IEnumerable<PlaceInShoppingCenter> FillPlaces(IEnumerable<XElement> areas)
        {
            return areas.Select(a => new PlaceInShoppingCenter((int)a.Attribute("X"), (int)a.Attribute("Y"))).ToList();
        }
    }
}
