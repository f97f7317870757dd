/*
 * Holds one shopper position as X and Y with its timestamp, and all three stay settable after
 * construction.
 */
using System;

namespace RM
{
    public class ShopperMove
    {
        public int X { get; set; }
        public int Y { get; set; }
        public DateTime Date { get; set; }

        public ShopperMove(int x, int y, DateTime date)
        {
            X = x;
            Y = y;
            Date = date;
        }
    }
}
