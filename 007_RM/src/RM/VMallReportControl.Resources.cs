/*
 * A static constructor runs once, before CtrlReportVMall is first used. It puts the report's texts
 * and every shop name in the store files into Application.Current.Resources, where resource
 * lookups such as xeLoadShop.GetShopDisplayName find them. Application.Current must already exist
 * at that point.
 */
using System.IO;
using System.Windows;
using System.Xml.Linq;

namespace RM
{
    public partial class CtrlReportVMall
    {
        static readonly string[] ResourceKeys = { "Yes", "No", "YesIfYouSayShoppingList", "NoIfYouSayShoppingList", "ShoppersReturnHinfo", "WithinShoppingList", "OutShoppingList", "None", "Entered", "ExitedAtTime" };

        // The report's texts, and each shop of the stores under its name, as application resources.
        static CtrlReportVMall()
        {
            foreach (string key in ResourceKeys)
                Application.Current.Resources[key] = RM.Properties.Resources.GetString(key);
            foreach (string file in Directory.GetFiles(GlobalHelper.StoresFolder, "*.xml"))
                foreach (XElement name in XElement.Load(file).GetElements("UIScenariosVmall/Shops/Shop/" + GlobalConst.S_NODE_Name))
                    Application.Current.Resources[name.Attribute(GlobalConst.S_PRAM_Zh).Value] = name.Attribute(GlobalConst.S_PRAM_Zh).Value;
        }

        static bool isNull(object value)
        {
            return value == null;
        }
    }
}
