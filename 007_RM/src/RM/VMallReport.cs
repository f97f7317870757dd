using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using RM;

namespace SEE_Manager
{
    /// <summary>The categories of the events the VMall game logs.</summary>
    public static class CATEGORY
    {
        public const string E_VK_INFO = "E_VK_INFO";
        public const string E_ACTION = "E_ACTION";
        public const string E_MISC = "E_MISC";
    }

    /// <summary>The names of the VMall game's information events.</summary>
    public static class GAME_OBJECT_INFO
    {
        public const string VMALL_MESSAGE = "VMALL_MESSAGE";
    }

    /// <summary>The names of the VMall game's objects that events name.</summary>
    public static class GAME_OBJECT
    {
        public static readonly GameObjectName SHOPPING_HELPER = new GameObjectName("SHOPPING_HELPER");
        public static readonly GameObjectName SHOPPING_HELPER_ENDED_FOLLOW = new GameObjectName("SHOPPING_HELPER_ENDED_FOLLOW");
        public static readonly GameObjectName SHOPPING_HELPER_FOLLOWED_BY_ME = new GameObjectName("SHOPPING_HELPER_FOLLOWED_BY_ME");
        public static readonly GameObjectName SHOPPING_HELPER_FOLLOWED_ME = new GameObjectName("SHOPPING_HELPER_FOLLOWED_ME");
        public static readonly GameObjectName SHOPPING_HELPER_INTERACTED_WITH_ME = new GameObjectName("SHOPPING_HELPER_INTERACTED_WITH_ME");
        public static readonly GameObjectName BROUGHT_THEM = new GameObjectName("BROUGHT_THEM");
        public static readonly GameObjectName WALK_TOWARDS_PURCHASED_PRODUCT = new GameObjectName("WALK_TOWARDS_PURCHASED_PRODUCT");
    }

    public sealed class GameObjectName
    {
        public GameObjectName(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public bool Equals(string name)
        {
            return Value == name;
        }

        public string ToUpper()
        {
            return Value.ToUpper();
        }
    }

    /// <summary>Times of the VMall report.</summary>
    public static class ReportTime
    {
        // The time in milliseconds, an order key.
        public static int Time2Int(TimeSpan time)
        {
            return (int)time.TotalMilliseconds;
        }

        // Minutes and seconds: 5:30.
        public static string MinutesSeconds(TimeSpan time)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}", (int)time.TotalMinutes, Math.Abs(time.Seconds));
        }
    }

    /// <summary>The shopping list being set up.</summary>
    public static class ShoppingListInfo
    {
        // The shop of the shopping list's first product, or empty.
        public static string GetListShopName()
        {
            Product first = GlobalHelper.Managers.Product == null ? null : GlobalHelper.Managers.Product.shopping_list.FirstOrDefault();
            return first == null ? string.Empty : (string)first.xe.Attribute("Location") ?? string.Empty;
        }
    }

    public static class VMallReportExtensions
    {
        // A time of the report: "10:05:30" or "10:05:30.250".
        public static TimeSpan TimeSpanParse(this string text)
        {
            return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
        }

        // The first child of that local name, in any namespace.
        public static XElement ElementAnyNS(this XElement element, string localName)
        {
            return element.Elements().FirstOrDefault(e => e.Name.LocalName == localName);
        }
    }
}

namespace DbLib
{
    /// <summary>The shops of the VMall store.</summary>
    public static class xeLoadShop
    {
        // The shop's name as the manager's resources show it, else as the game names it.
        public static string GetShopDisplayName(string shopName)
        {
            return System.Windows.Application.Current.TryFindResource(shopName) as string ?? shopName;
        }
    }
}
