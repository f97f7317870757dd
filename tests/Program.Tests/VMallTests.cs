using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RM;
using Xunit;

namespace Program.Tests
{
    public class VMallTests
    {
        static readonly DateTime Start = new DateTime(2026, 5, 4, 10, 0, 0);

        static ShoppingCenter Centre()
        {
            return new ShoppingCenter(XElement.Parse(
                "<ShoppingCenter><Id>7</Id><Name>Mall</Name>" +
                "<Shop><Id>1</Id><Name>Bakery</Name><Aisles><Aisle><Name>Bread</Name><Length>2</Length></Aisle><Aisle><Name>Cakes</Name><Length>3</Length></Aisle></Aisles></Shop>" +
                "<Shop><Id>2</Id><Name>Grocery</Name><Aisles ReverseAisleOrder=\"true\"><Aisle><Name>Fruit</Name><Length>5</Length></Aisle><Aisle><Name>Milk</Name><Length>1</Length></Aisle><Aisle><Name>Tea</Name><Length>2</Length></Aisle></Aisles></Shop>" +
                "</ShoppingCenter>"));
        }

        [Fact]
        public void ShoppingCentreHasItsShopsLongestAislesFirstAndAislesInStoreOrder()
        {
            ShoppingCenter centre = Centre();

            Assert.Equal(7, centre.Id);
            Assert.Equal("Mall", centre.Name);
            Assert.Equal(new[] { "Grocery", "Bakery" }, centre.Shops.Select(s => s.Name));
            Assert.Equal(new[] { "Tea", "Milk", "Fruit" }, centre.Shops[0].Aisles.Select(a => a.Name));
            Assert.Equal(new[] { "Bread", "Cakes" }, centre.Shops[1].Aisles.Select(a => a.Name));
            Assert.Equal(3, centre.Shops[1].MaxAisleLength);
        }

        [Fact]
        public void ShippedStoreOffersItsShoppingListWithEachProductsShopAndItsPromotions()
        {
            XElement store = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Stores", "Supermarket.xml"));

            var products = new ProductManager(store.Element("UIScenariosVmall"));

            Assert.Equal(new[] { "Apples", "Milk", "Bread" }, products.shopping_list.Select(p => p.OriginalProduct.shopping_list_text));
            Assert.Equal("Bakery", (string)products.shopping_list[2].xe.Attribute("Location"));
            Assert.Equal(10, products.manufacturer.GetPromotionById("1").AnnounceFrequency);
            Assert.Null(products.manufacturer.GetPromotionById("2"));
        }

        [Fact]
        public void ShopperStandingStillMoreThanTenSecondsGetsAStandstillTenSecondsAfterHisLastMove()
        {
            var log = new ShopperActivityLog(Centre());
            foreach (int second in new[] { 0, 3, 25, 28, 50 })
                log.AddMove(new ShopperMove(second, 1, Start.AddSeconds(second)));

            Assert.Equal(new[] { 0, 3, 3, 25, 28, 28, 50 }, log.ShopperMoves.Select(m => m.X));
            Assert.Equal(new[] { 0, 3, 13, 25, 28, 38, 50 }, log.ShopperMoves.Select(m => (int)(m.Date - Start).TotalSeconds));
        }

        [Fact]
        public void ShopperLogIsSavedAndReadBackWithItsSeconds()
        {
            var log = new ShopperActivityLog(Centre());
            foreach (int second in new[] { 1, 4, 9 })
                log.AddMove(new ShopperMove(second, 2 * second, Start.AddSeconds(second)));

            var read = new ShopperActivityLog(Centre(), XElement.Parse(log.GetMovesXml().ToString()));

            Assert.Equal(log.ShopperMoves.Select(m => Tuple.Create(m.X, m.Y, m.Date)), read.ShopperMoves.Select(m => Tuple.Create(m.X, m.Y, m.Date)));
        }
    }
}
