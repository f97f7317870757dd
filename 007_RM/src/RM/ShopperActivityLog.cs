/*
 * Records one shopper's positions over time in a shopping center and converts them to and from
 * XML. Moves arrive through AddMove, either live or while the XML constructor reads each
 * ShopperMove element, and AddMove inserts a stationary move after any gap longer than ten
 * seconds. GetMovesXml writes the list back in the element and attribute shape the constructor
 * reads. A separate current time position raises an event whenever it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RM
{
    public class ShopperActivityLog
    {
        ShoppingCenter sc;
        /// <summary>
        /// Kept in insertion order, and AddMove and SessionDuration read only its first and last
        /// entries, so both depend on that order.
        /// </summary>
        List<ShopperMove> shopperMoves;
        DateTime timePositionCurrent = DateTime.MinValue;

        public event EventHandler EventCurrentTimePositionChanged;

        public ShopperActivityLog(ShoppingCenter shoppingCenter)
        {
            sc = shoppingCenter;
            shopperMoves = new List<ShopperMove>();
        }

        public ShopperActivityLog(ShoppingCenter shoppingCenter, XElement xShopperMoves)
            : this(shoppingCenter)
        {
            foreach (var xShopperMove in xShopperMoves.Elements("ShopperMove"))
            {
                int x = xShopperMove.GetValue("ShopperMove", "X", 0);
                int y = xShopperMove.GetValue("ShopperMove", "Y", 0);
                DateTime t = xShopperMove.GetValue("ShopperMove", "Date", DateTime.MinValue);
                AddMove(new ShopperMove(x, y, t));
            }
        }

        public List<ShopperMove> ShopperMoves
        {
            // Returns the live list, so adding to it directly skips the gap handling in AddMove.
            get { return shopperMoves; }
        }

        public int ShoppingCenterID
        {
            get { return sc.Id; }
        }

        // Seconds from the first move to the last
        public double SessionDuration
        {
            get { return shopperMoves.Any() ? (shopperMoves.Last().Date - shopperMoves.First().Date).TotalSeconds : 0; }
        }

        public DateTime TimePositionCurrent
        {
            get { return timePositionCurrent; }
            set
            {
                // The event is raised on every set, even when the value is unchanged.
                timePositionCurrent = value;
                // The handler is copied to a local first, so a listener removed between the null
                // check and the call can't leave it null.
                var handler = EventCurrentTimePositionChanged;
                if (handler != null)
                    handler(this, new EventArgs());
            }
        }

        // Add a further move to shopper move list - and if this is more than 10 seconds from
        // the last one added, add another move of no movement
        public void AddMove(ShopperMove move)
        {
            if (!shopperMoves.Any())
            {
                shopperMoves.Add( move);
                return;
            }

            // Check if this move is much later than the last move
            var ts = move.Date - shopperMoves.Last().Date;
            // The cast truncates, so a gap of 10.9 seconds counts as 10, and a move dated before
            // the last one gives a negative value that takes the direct add below.
            int numSecondsDiff = (int)ts.TotalSeconds;
            if (numSecondsDiff < 10)
            {
                shopperMoves.Add(move);
                return;
            }
            // A gap of exactly 10 whole seconds is neither below 10 nor above it, so the move is
            // added with no pause move.
            bool isTimeGapBetweenMoves = numSecondsDiff > 10;

            // Get the last move, before the move just added and add a post movement immediately afterwards
            var lastShopperMove = shopperMoves.Last();
            if (isTimeGapBetweenMoves)
                shopperMoves.Add(new ShopperMove(lastShopperMove.X, lastShopperMove.Y, lastShopperMove.Date + new TimeSpan(0, 0, 0, 10))) ;

            // Add the move
            shopperMoves.Add(move);
        }
        
        public System.Xml.Linq.XElement GetMovesXml()
        {
          return 
                new System.Xml.Linq.XElement("ShopperMoves",
                 from sm in shopperMoves
                         select new System.Xml.Linq.XElement("ShopperMove",
                         new System.Xml.Linq.XAttribute("X", sm.X),
                         new System.Xml.Linq.XAttribute("Y", sm.Y),
                         new System.Xml.Linq.XAttribute("Date", sm.Date.ToString(XmlReadExtensions.DateFormats[0], System.Globalization.CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// True only when X lies in 0..150 and Y in 0..140, both ends included, so (150,140) passes
        /// and (151,0) fails.
        /// </summary>
        bool SCHasMove(ShopperMove a)
        {
            return a.Y >= 0 && a.Y <= 140 && a.X >= 0 && a.X <= 150;
        }
    }
}
