/*
 * Checks the virtual mall pieces. ShoppingCenter is parsed from XML, and ProductManager is checked
 * on the shipped store file. ShopperActivityLog is checked for standstill moves and an XML round
 * trip. A store is traced from its parameter to the text sent to the game, an RM_Report session is
 * replayed, and ReportTime formatting is checked. Centre builds the two-shop centre shared by
 * several tests. The constructor gives each test a fresh data folder and clears the static
 * RM_Game.CurrentFileData so game parameters from one test do not reach another.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using RM;
using SEE_Manager;
using Xunit;

namespace Program.Tests
{
    [Collection("Link")]
    public class VMallTests
    {
        /// <summary>
        /// A fixed base time, so move times can be compared as whole seconds from it.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 5, 4, 10, 0, 0);

        public VMallTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Game.CurrentFileData = null;
        }

        static ShoppingCenter Centre()
        {
            // The Grocery shop reverses its aisle order. Its longest aisle is 5, against 3 in the
            // Bakery.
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
            // Shops are ordered by longest aisle first: Grocery with 5 before Bakery with 3.
            Assert.Equal(new[] { "Grocery", "Bakery" }, centre.Shops.Select(s => s.Name));
            // ReverseAisleOrder turns the stored Fruit, Milk, Tea into Tea, Milk, Fruit.
            Assert.Equal(new[] { "Tea", "Milk", "Fruit" }, centre.Shops[0].Aisles.Select(a => a.Name));
            Assert.Equal(new[] { "Bread", "Cakes" }, centre.Shops[1].Aisles.Select(a => a.Name));
            Assert.Equal(3, centre.Shops[1].MaxAisleLength);
        }

        [Fact]
        public void ShippedStoreOffersItsShoppingListWithEachProductsShopAndItsPromotions()
        {
            // The store file ships with the tests under Data/Stores in the output folder.
            XElement store = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Stores", "Supermarket.xml"));

            var products = new ProductManager(store.Element("UIScenariosVmall"));

            Assert.Equal(new[] { "Apples", "Milk", "Bread" }, products.shopping_list.Select(p => p.OriginalProduct.shopping_list_text));
            Assert.Equal("Bakery", (string)products.shopping_list[2].xe.Attribute("Location"));
            Assert.Equal(10, products.manufacturer.GetPromotionById("1").AnnounceFrequency);
            // An unknown promotion id gives null.
            Assert.Null(products.manufacturer.GetPromotionById("2"));
        }

        [Fact]
        public void ShopperStandingStillMoreThanTenSecondsGetsAStandstillTenSecondsAfterHisLastMove()
        {
            var log = new ShopperActivityLog(Centre());
            foreach (int second in new[] { 0, 3, 25, 28, 50, 55, 65 })
                log.AddMove(new ShopperMove(second, 1, Start.AddSeconds(second)));

            // A standstill repeats the last position. After 3 comes a gap of 22 seconds, so a move
            // at X 3 is added at second 13. After 28 comes another gap of 22, so one is added at
            // 38. The gap from 55 to 65 is exactly 10 and gets none.
            Assert.Equal(new[] { 0, 3, 3, 25, 28, 28, 50, 55, 65 }, log.ShopperMoves.Select(m => m.X));
            Assert.Equal(new[] { 0, 3, 13, 25, 28, 38, 50, 55, 65 }, log.ShopperMoves.Select(m => (int)(m.Date - Start).TotalSeconds));
        }

        [Fact]
        public void ShopperLogIsSavedAndReadBackWithItsSeconds()
        {
            var log = new ShopperActivityLog(Centre());
            foreach (int second in new[] { 1, 4, 9 })
                log.AddMove(new ShopperMove(second, 2 * second, Start.AddSeconds(second)));

            // Read from the string form of the XML, so the dates must survive text formatting.
            var read = new ShopperActivityLog(Centre(), XElement.Parse(log.GetMovesXml().ToString()));

            Assert.Equal(log.ShopperMoves.Select(m => Tuple.Create(m.X, m.Y, m.Date)), read.ShopperMoves.Select(m => Tuple.Create(m.X, m.Y, m.Date)));
        }
    
        [Fact]
        public void StoreChosenInTheShoppingListEditorIsKeptInItsParameterAndSentToTheGameWithThePromotionsFrequencyChosen()
        {
            // RM_Game takes its parameter definitions from this static document, here one store
            // parameter for game 4.
            RM_Game.CurrentFileData = XDocument.Parse(
                "<GameParameters><Globals idGameGlobal='4'><param idParam='1' idName='Store' name='Store' description='' minValue='0' maxValue='0' value='0' isDynamic='0' renderType='20'>" +
                "<UICONFIGURATION><UIScenariosVmall /></UICONFIGURATION></param></Globals></GameParameters>");
            RM_GameParam param = new RM_Game(4).Params.Single();
            Assert.Equal((int)ParamRenderType.VMallShoppingList, param.RenderType);
            // What the editor does on a store choice
            XElement store = XElement.Load(Path.Combine(GlobalHelper.StoresFolder, "Supermarket.xml")).Element("UIScenariosVmall");
            // Replaces the empty placeholder's content with the chosen store's products and
            // promotions.
            param.UICONFIGURATION.Element("UIScenariosVmall").ReplaceAll(store.Elements());
            // What a promotion's frequency choice (CtrlPromotion) does on the editor's products
            new ProductManager(param.UICONFIGURATION.Element("UIScenariosVmall")).manufacturer.GetPromotionById("1").AnnounceFrequency = 20;
            Assert.True(param.Commit());

            // A new game reads the committed parameter back rather than reusing the object edited
            // above.
            RM_Game game = new RM_Game(4);
            // ParametersText is private and builds the parameter text sent to the game, so it is
            // reached by reflection.
            var sent = XElement.Parse((string)typeof(RM_Game).GetMethod("ParametersText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null));
            XElement sentStore = sent.Element("param").Elements("UICONFIGURATION").Single().Element("UIScenariosVmall");
            Assert.Equal(new[] { "Apples", "Milk", "Bread" }, sentStore.GetElements("Products/Product").Select(p => (string)p.Attribute("Name")));
            Assert.Equal("20", (string)sentStore.GetElements("Promotions/Promotion").Single().Attribute("AnnounceFrequency"));
        }

        [Fact]
        public void VMallSessionShowsTheMallsReportAndStoreMapAndReplaysTheShoppersVisitsOnTheStoresCentre()
        {
            var session = new RM_Report(null)
            {
                ReportContent = XElement.Parse(
                    "<Session><operation><GlobalId>9</GlobalId><GameDetails><ReportData><GameParams />" +
                    "<ShopperMoves ShoppingCenterID='3'><ShopperMove X='25' Y='25' Date='04-05-2026 10:00:00' /><ShopperMove X='30' Y='30' Date='04-05-2026 10:00:01' />" +
                    "<ShopperMove X='85' Y='25' Date='04-05-2026 10:00:02' /><ShopperMove X='25' Y='25' Date='04-05-2026 10:00:04' /></ShopperMoves>" +
                    "</ReportData></GameDetails></operation></Session>")
            };
            // A report without content has no VMall report.
            Assert.Null(new RM_Report(null).VMallReport);
            RM_Report vmall = session.VMallReport;
            // The VMall report's content is the session's ReportData element.
            Assert.NotNull(vmall.ReportContent.Element("ReportData").Element("GameParams"));
            Assert.Equal(new[] { "Grocery", "Bakery" }, vmall.StoreMap.Select(s => (string)s.Element("Name").Attribute("Zh")));

            var replay = new ShoppingPresenterViewModel(vmall);
            // The centre replayed is the one named by ShoppingCenterID in the moves.
            Assert.Equal(3, replay.ShoppingCenter.Id);
            Assert.Equal(new[] { Tuple.Create("Bakery", 60, 0), Tuple.Create("Grocery", 0, 0) }, replay.ShopNames.Select(s => Tuple.Create(s.Name, s.X, s.Y)));
            Assert.Equal(new[] { Tuple.Create("Bread", 60, 20), Tuple.Create("Fruit", 0, 20) }, replay.AisleNames.Select(a => Tuple.Create(a.Name, a.X, a.Y)));
            Assert.Equal(new[] { "DarkRed", "DarkGreen" }, replay.AislesColored.Select(a => a.Background));
            Assert.Equal(new[] { Tuple.Create(20, 2), Tuple.Create(80, 1) }, replay.Places.Select(p => Tuple.Create(p.X, p.VisitsCounter)));
            // The session lasts from the first move to the last, 4 seconds.
            Assert.Equal(4, replay.SessionDuration);
        }

        [Fact]
        public void ReportTimesKeepTheirWholeHoursInMinutes()
        {
            // One hour, 5 minutes and 30 seconds is written as 65:30, with the hour counted as 60
            // minutes.
            Assert.Equal("65:30", ReportTime.MinutesSeconds(new TimeSpan(1, 5, 30)));
        }
    }
}
