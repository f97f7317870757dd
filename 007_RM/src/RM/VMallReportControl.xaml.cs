/*
 * Builds a shopping-session report view from one report's XML. Load reads the shopping-list
 * threshold from GameParams, the shops entered and completed from Demographics, the VMall
 * demographic (XML stored as text) and three SessionActivity event lists. From these it fills
 * summary text blocks, an announcements grid, an activity grid, a store map frame and three
 * product grids. Everything after the shop queries runs only when the VMall demographic parses,
 * and the product grids also need at least one MoreTimeEvents event. Events are tied to one
 * another by comparing, as integers, the part of their OccuranceID before ':', and Load writes
 * announcement times back into the report's own XML before later queries read it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using System.Windows.Media.Animation;
using DbLib;
using System.Xml.Linq;
using SEE_Manager;

namespace RM
{
    /// <summary>
    /// Interaction logic for VMallReportControl.xaml
    /// </summary>
    public partial class CtrlReportVMall : UserControl
    {

        public string PathVMallData { get; set; }


        public CtrlReportVMall()
        {

            // InitializeComponent creates the XAML-named elements that Load writes to, such as
            // borderSummary, dgActivity and gridMap, so Load needs a constructed control.
            InitializeComponent();
        }

        /// <summary>
        /// Load expects ReportContent to hold ReportData with GameParams, Demographics (VMall, and
        /// ShopsVisted with ShopsIn and ShopsOut) and SessionActivity (MoreTimeEvents,
        /// SessionActivityStatistics, SessionActivityCloset), plus a SessionStart child. A missing
        /// element anywhere on these chains ends in a NullReferenceException, and every
        /// FindResource key must exist in the application resources or the lookup throws. Each grid
        /// it fills gets a new collection rather than having rows appended.
        /// </summary>
        public void Load(RM_Report report)
        {

            // Every query below starts from this root, so any element edited through them is an
            // element of report.ReportContent itself.
            XElement xelem = report.ReportContent;


            // The query is deferred and only runs at ToList below. Every Param needs Name, Value,
            // DataType and ValueChanges children, or reading Value on the missing child throws.
            var gameParams = from xelementParams in xelem.Element("ReportData").Element("GameParams").Elements("Param")
                        select new RM_GameParam(
                            xelementParams.Element("Name").Value,
                            xelementParams.Element("Value").Value,
                            xelementParams.Element("DataType").Value,
                            xelementParams.Element("ValueChanges").Value);

            // VMALL_SHOPPER_THRESH is the shopping list size and serves as the denominator of
            // every percentage below. Only the integer part before '.' is kept, so "8.0" gives 8.
            // If the Param is missing, thresholdParam is null and this throws. A value of 0 makes the
            // ratios Infinity or NaN rather than throwing, because the divisions are done in
            // double.
            RM_GameParam thresholdParam = gameParams.ToList().Where(p => p._name.Equals("VMALL_SHOPPER_THRESH")).FirstOrDefault<RM_GameParam>();
            // An empty Value leaves an empty string before '.', which Convert.ToInt32 rejects with
            // a FormatException. A value of "-2.5" would give -2.
            int intPThreshold = Convert.ToInt32(thresholdParam._value.Split('.')[0]);

            // Only Demographics must exist here; a missing VMall child is allowed and handled on
            // the next line.
            XElement VMall = xelem.Element("ReportData").Element("Demographics").Element("VMall");
            // The VMall demographic holds XML stored as text and is parsed here. When it is absent
            // or empty, VMallIN is null and the summary, activity and purchases below are skipped.
            XElement VMallIN = (VMall != null && !String.IsNullOrEmpty(VMall.Value)) ? XElement.Parse(VMall.Value) : null;


            // Like every LINQ query in Load, this is deferred: each Count, ToList or foreach
            // reruns it over the XML as it is at that moment. The filter keeps shops whose
            // ShopName text is non-empty, and a Shop without a ShopName child throws when the
            // query runs.
            IEnumerable<XElement> xelementsShopsIn =
                from shop in xelem.Element("ReportData").Element("Demographics").Element("ShopsVisted").Element("ShopsIn").Elements("Shop")
                where (shop.Element("ShopName").Value != null && !shop.Element("ShopName").Value.Equals(""))
                select shop;


            // A ShopsOut entry counts as a completed shopping-list shop only when its Time text is
            // non-empty.
            IEnumerable<XElement> xelementsShopsOut =
                from shop in xelem.Element("ReportData").Element("Demographics").Element("ShopsVisted").Element("ShopsOut").Elements("Shop")
                where (shop.Element("Time").Value != null && !shop.Element("Time").Value.Equals(""))
                select shop;



            // With no completed shop, the summary border loses its bottom margin and the activity
            // border gets a margin of 10 on all four sides.
            if (xelementsShopsOut.Count() == 0)
            {
                this.borderSummary.Margin = new Thickness(10, 10, 10, 0);
                this.borderActivity.Margin = new Thickness(10, 10, 10, 10);
            }


            // Without the VMall demographic nothing below runs: the borders keep their earlier
            // visibility, and no grid, announcement list, map or product list is filled.
            if (VMallIN != null)
            {

                // TimeFromLastSeen is required, since its Value is read below. Helpers may be
                // missing or empty, and then counts as zero.
                XElement tfSI = VMallIN.Element("GameData").Element("TimeFromLastSeen");
                XElement helpers = VMallIN.Element("GameData").Element("Helpers");

                // Both borders are shown only on this path, so a report without VMall data never
                // makes them visible here.
                this.borderSummary.Visibility = Visibility.Visible;
                this.borderActivity.Visibility = Visibility.Visible;


                // SessionCompleted is matched case-insensitively against "TRUE", so "true" and
                // "True" both count. Anything else, including an empty value, takes the "No"
                // texts. Each of these four lines reads the element again.
                this.tbDidFinishSession.Text = (VMallIN.Element("GameData").Element("SessionCompleted").Value.ToUpper().Equals("TRUE")) ? Application.Current.FindResource("Yes").ToString() : Application.Current.FindResource("No").ToString();
                this.tbDidFinishSessionInfo.Text = (VMallIN.Element("GameData").Element("SessionCompleted").Value.ToUpper().Equals("TRUE")) ? Application.Current.FindResource("YesIfYouSayShoppingList").ToString() : Application.Current.FindResource("NoIfYouSayShoppingList").ToString();
                // For an unfinished session the info line drops to font size 12 and turns red. A
                // finished one keeps the current size and uses black.
                this.tbDidFinishSessionInfo.FontSize = (VMallIN.Element("GameData").Element("SessionCompleted").Value.ToUpper().Equals("TRUE")) ? this.tbDidFinishSessionInfo.FontSize : 12.0;
                this.tbDidFinishSessionInfo.Foreground = (VMallIN.Element("GameData").Element("SessionCompleted").Value.ToUpper().Equals("TRUE")) ? Brushes.Black : Brushes.Red;

                int hNumIN;
                // A non-numeric Helpers value throws a FormatException.
                hNumIN = (helpers != null && !String.IsNullOrEmpty(helpers.Value)) ? Convert.ToInt32(helpers.Value) : 0;
                // The cast truncates toward zero: a span of 5 min 50 s gives 5, and a span of
                // minus 1 min 30 s gives -1.
                int diff = (int)tfSI.Value.TimeSpanParse().TotalMinutes;

                // The minute count is formatted into the resource text only when helpers were
                // used; otherwise both helper info lines are collapsed.
                if (hNumIN > 0)
                {
                    this.tbShoppingHelpersInfo.Visibility = Visibility.Visible;
                    tbShoppingHelpersInfo.Text = string.Format(Application.Current.FindResource("ShoppersReturnHinfo").ToString(), diff);
                }
                else
                {
                    this.tbShoppingHelpersInfo.Visibility = Visibility.Collapsed;
                    this.tbShoppingListHelpersInfo.Visibility = Visibility.Collapsed;
                }

                // Counts the completed ShopsOut entries whose Time element passes isNull as not
                // null. This count is the numerator of the completed percentage and of the first
                // summary line.
                int numCompletedOutShops = (from xx in xelementsShopsOut.ToList() where (isNull(xx.Element("Time"))) == false select xx).Count();

                int numShopsIN = xelementsShopsIn.ToList().Count();
                // Worked example: 3 shops entered, 2 completed and a threshold of 8 give 0.375 and
                // 0.25.
                double percentShopsIN = (double)numShopsIN / intPThreshold;
                double percentCompletedShopsOut = (double)numCompletedOutShops / intPThreshold;

                // This is the absolute gap between the two ratios; with the figures above it is
                // 0.125.
                double shopDifference = percentShopsIN - percentCompletedShopsOut;
                shopDifference = (shopDifference < 0) ? -shopDifference : shopDifference;

                // With a grid width of 200 and a gap of 0.125, both widths are 200 / 1.125 ≈
                // 177.8. When more shops are completed than entered, say with a gap of 0.1, the
                // second becomes 200 / 0.9 ≈ 222.2. A gap of exactly 1 there gives Infinity, and
                // an unset Width is NaN in WPF, which makes both results NaN.
                double widthCompleted = ugridShops.Width / (1 + shopDifference);
                double widthNotCompleted = ugridShops.Width / (1 + ((percentCompletedShopsOut < percentShopsIN) ? shopDifference : -shopDifference));

                // The helper count is shown as a number and the list-helper text is emptied.
                this.tbShoppingHelpers.Text = hNumIN.ToString();
                tbShoppingListHelpers.Text = "";

                // The resource format receives the completed count and the threshold as its two
                // arguments.
                this.tb1.Text = String.Format(Application.Current.FindResource("WithinShoppingList").ToString(), numCompletedOutShops, intPThreshold);

                // The format "0.#" keeps at most one decimal: 0.25 shows as "(25%)", 0.375 as
                // "(37.5%)" and 1/3 as "(33.3%)".
                this.tb1percent.Text = string.Format("({0:0.#}%)", percentCompletedShopsOut * 100);
                // The first argument is shops entered minus shops completed, so 3 and 2 give 1. It
                // goes negative when completions outnumber entries.
                this.tb2.Text = String.Format(Application.Current.FindResource("OutShoppingList").ToString(), numShopsIN - numCompletedOutShops, intPThreshold);



                // MoreTimeEvents supplies the announcements, the helper events and the purchase
                // events.
                IEnumerable<XElement> xelementsIME =
                 from element in xelem.Element("ReportData").Element("SessionActivity").Element("MoreTimeEvents").Elements("Event")
                 select element;

                // Statistics events are searched for purchase and walk-to-product times.
                IEnumerable<XElement> xelementsSASE =
                 from element in xelem.Element("ReportData").Element("SessionActivity").Element("SessionActivityStatistics").Elements("Event")
                 select element;


                // Closet events are searched for shop exits by their AreaLeft value.
                IEnumerable<XElement> xelementsRE =
                 from element in xelem.Element("ReportData").Element("SessionActivity").Element("SessionActivityCloset").Elements("Event")
                 select element;


                // Each VMALL_MESSAGE info event takes the Time of the first GameData Announcement
                // whose Value equals its Description. The edit lands in report.ReportContent, so
                // every later query over MoreTimeEvents, and any other reader of the report, sees
                // the replaced time.
                foreach (XElement xx in xelementsIME)
                {

                    if (CATEGORY.E_VK_INFO.Equals(xx.Element("Category").Value) && (GAME_OBJECT_INFO.VMALL_MESSAGE.Equals(xx.Element("Name").Value)))
                    {

                        XElement xeMessage = xx.Element("Description");

                        // A missing or empty Description becomes "", which matches only
                        // announcements whose Value is empty.
                        string strMessage = (xeMessage != null && !String.IsNullOrEmpty(xeMessage.Value)) ? xeMessage.Value : "";


                        // The announcements made, with their times, are VMallIN's GameData.
                        XElement xeAnnouncements = VMallIN.Element("GameData");
                        IEnumerable<XElement> exAnnouncements =
                       from element in xeAnnouncements.Elements("Announcement")
                       where element.Element("Value").Value.Equals(strMessage)
                       select element;
                        // With no matching announcement the event keeps its own time. When there
                        // is a match, the event must have a Time child for SetValue.
                        if (exAnnouncements.Count() > 0)
                        {
                            xx.Element("Time").SetValue(exAnnouncements.FirstOrDefault().Element("Time").Value);
                        }
                    }

                }


                // The announcements grid is filled only when a shop was entered; otherwise it gets
                // an empty list.
                if (xelementsShopsIn.Count() > 0)
                {

                    AnnouncementsList mylist = new AnnouncementsList();
                    // With no MoreTimeEvents at all, one "None" row with an empty frequency is
                    // shown.
                    if (xelementsIME.Count() > 0)
                    {

                        var xelementsAnnouncements = from xx in xelementsIME
                                                     where
                                                         CATEGORY.E_VK_INFO.Equals(xx.Element("Category").Value)
                                                         && GAME_OBJECT_INFO.VMALL_MESSAGE.Equals(xx.Element("Name").Value)
                                                     select xx;

                        // Grouping by Description yields each message text once, ordered by the
                        // default string comparison. Here an event without a Description child
                        // throws, unlike in the loop above.
                        var grpAnnouncements = from xx in xelementsAnnouncements
                                               group xx by xx.Element("Description").Value into G
                                               orderby G.Key ascending
                                               select G;


                        var grpAnnouncementsNames = from gAnnouncements in grpAnnouncements

                                                     select gAnnouncements.Key;



                        // Each distinct message becomes one row, in the grouped order.
                        foreach (var strName_PAnnouncement in grpAnnouncementsNames)
                        {


                            // Frequencies are looked up in VMallIN's "Data" child. A description with no
                            // Announcement entry falls back to a GameParams Param of the same
                            // name.
                            XElement xeAnnouncements = VMallIN.Element("Data");

                            string strAtrributes = "";



                            IEnumerable<XElement> exAnnouncements =
                           from element in xeAnnouncements.Elements("Announcement")
                           where element.Element("Value").Value.Equals(strName_PAnnouncement)
                           select element;

                            string keyAnnouncements = "undefined";

                            // When several Data announcements share the Value, only the first
                            // one's Frequency is used.
                            if (exAnnouncements.Count() > 0)
                            {
                                strAtrributes = exAnnouncements.FirstOrDefault().Element("Frequency").Value;
                                keyAnnouncements = strName_PAnnouncement;
                            }
                            else
                            {

                                IEnumerable<XElement> exParameters =
                                     from param in xelem.Element("ReportData").Element("GameParams").Elements("Param")
                                     where param.Element("Name").Value.Equals(strName_PAnnouncement)
                                     select param;


                                // The fallback needs a Param named like the message. With none,
                                // FirstOrDefault gives null and reading Element throws a
                                // NullReferenceException.
                                strAtrributes = exParameters.FirstOrDefault().Element("Value").Value;
                                keyAnnouncements = exParameters.FirstOrDefault().Element("Name").Value;

                            }

                            // The row's Name is the message text or the Param name, and its
                            // Frequency is the matched text.
                            mylist.Add(new Announcement(keyAnnouncements, strAtrributes));

                        }


                    }
                    else
                        mylist.Add(new Announcement(Application.Current.FindResource("None").ToString(), ""));


                    dataGridAnnouncements.ItemsSource = null;

                    dataGridAnnouncements.ItemsSource = mylist;
                }
                else
                {
                    dataGridAnnouncements.ItemsSource = null;
                    dataGridAnnouncements.ItemsSource = new AnnouncementsList();
                }







                // The activity grid is filled only when a shop was entered; otherwise dgActivity
                // keeps its previous rows.
                if (xelementsShopsIn.Count() > 0)
                {

                    ActionsList actionList = new ActionsList();
                    // The keys hold ReportTime.Time2Int of each visit time, so the Values come back in
                    // time order. This gives the "Entered" rows of the activity grid their
                    // chronological order.
                    SortedList<double, XElement> sortedList = new SortedList<double, XElement>();


                    XElement elementM;
                    XElement xeTime;
                    string str;


                    // SortedList.Add throws an ArgumentException on a repeated key, so two shops
                    // whose times map to the same Time2Int value stop the load. An untimed shop
                    // gets 9999999 plus the current count, for example 10000002 when three shops
                    // are already in the list.
                    foreach (XElement xeS in xelementsShopsIn)
                    {
                        if (isNull(xeS.Element("Time")) == false)
                            sortedList.Add(ReportTime.Time2Int(xeS.Element("Time").Value.TimeSpanParse()), xeS);
                        else
                            sortedList.Add(9999999.0 + sortedList.Count, xeS); // shop visits without a timestamp go to the end of the list
                    }

                    // Each shop adds an "Entered" row and, where an exit time is found, an exit
                    // row right after it. The rows therefore pair up in visit order before any
                    // helper rows are appended.
                    foreach (XElement xeSI in sortedList.Values.ToList())
                    {
                        xeTime = xeSI.Element("Time");
                        // Rows show the display name from xeLoadShop.GetShopDisplayName rather
                        // than the raw ShopName.
                        str = xeLoadShop.GetShopDisplayName(xeSI.Element("ShopName").Value);

                        // A positive purchase count is appended, for example "; purchases: 2". A
                        // non-numeric NumPurchases throws.
                        if (isNull(xeSI.Element("NumPurchases")) == false && Convert.ToInt32(xeSI.Element("NumPurchases").Value) > 0)
                            str = str + "; purchases: " + xeSI.Element("NumPurchases").Value;



                        // An untimed shop still gets an Entered row, with an empty time.
                        if (isNull(xeTime) == false)
                            actionList.Add(new Action(Application.Current.FindResource("Entered").ToString(), xeTime.Value.TimeSpanParse().ToString(), str));
                        else
                            actionList.Add(new Action(Application.Current.FindResource("Entered").ToString(), "", str));





                        // Without TimeLastLeave, the exit is looked up among the closet events.
                        // For ShopName "Bakery" and OccuranceID "12:3", the code takes the first
                        // event in document order whose AreaLeft is "bakery_out" in any case and
                        // whose id number is at least 12. With no such event, no exit row is
                        // added.
                        if (isNull(xeSI.Element("TimeLastLeave")))
                        {

                            IEnumerable<XElement> exitEvents =
                          from xS in xelementsRE
                          where
                             (xS.Element("AreaLeft").Value.ToLower().Equals(xeSI.Element("ShopName").Value.ToLower() + "_" + "out"))
                              &&
                            (Int32.Parse(xS.Element("OccuranceID").Value.Split(':')[0]) >= Int32.Parse(xeSI.Element("OccuranceID").Value.Split(':')[0]))
                          select xS;

                            elementM = exitEvents.ToList().FirstOrDefault();

                            if (isNull(elementM) == false)
                            {

                                actionList.Add(new Action(Application.Current.FindResource("ExitedAtTime").ToString(), elementM.Element("Time").Value.TimeSpanParse().ToString(), ""));
                            }

                        }
                        else
                        {
                            // A recorded TimeLastLeave is used directly, without searching the
                            // closet events.
                            xeTime = xeSI.Element("TimeLastLeave");
                            actionList.Add(new Action(Application.Current.FindResource("ExitedAtTime").ToString(), xeTime.Value.TimeSpanParse().ToString(), ""));

                        }



                    }






                    // Helper rows are appended after all shop rows, so the grid is not in overall
                    // time order.
                    if (xelementsIME.Count() > 0)
                    {

                        // A follow event is kept only when HasEndFollow finds a later end-follow
                        // by the same inhabitant. Each check passes the whole MoreTimeEvents list
                        // again.
                        var xelementsHelpers = from xx in xelementsIME
                                               where
                                                   (GAME_OBJECT.SHOPPING_HELPER_FOLLOWED_BY_ME.Equals(xx.Element("Name").Value)
                                                   ||
                                                   GAME_OBJECT.SHOPPING_HELPER_FOLLOWED_ME.Equals(xx.Element("Name").Value))
                                                   &&
                                                   HasEndFollow(xelementsIME.ToList(), xx) > 0
                                               select xx;


                        foreach (XElement xePair in xelementsHelpers)
                        {
                            // The helper is named by FriendlyName, or by Inhabitant when
                            // FriendlyName is empty.
                            string nameHelper = (String.IsNullOrEmpty(xePair.Element("FriendlyName").Value)) ? xePair.Element("Inhabitant").Value : xePair.Element("FriendlyName").Value;

                            // An untimed follow event takes its time from the first end-follow
                            // event with the same Category and Inhabitant and an id number at
                            // least its own. With none, the row has no time.
                            if (isNull(xePair.Element("Time")))
                            {
                                IEnumerable<XElement> endFollowEvents =
                                  from xS in xelementsIME
                                  where xS.Element("Category").Value.Equals(xePair.Element("Category").Value)
                                      && xS.Element("Inhabitant").Value.Equals(xePair.Element("Inhabitant").Value)
                                      && xS.Element("Name").Value.Equals(GAME_OBJECT.SHOPPING_HELPER_ENDED_FOLLOW.Value)
                                      && Int32.Parse(xS.Element("OccuranceID").Value.Split(':')[0]) >= Int32.Parse(xePair.Element("OccuranceID").Value.Split(':')[0])
                                  select xS;


                                if (isNull(endFollowEvents.ToList().FirstOrDefault()) == false)
                                {
                                    actionList.Add(new Action(xePair.Element("Description").Value, endFollowEvents.ToList().FirstOrDefault().Element("Time").Value.TimeSpanParse().ToString(), nameHelper));
                                }
                                else
                                {


                                    actionList.Add(new Action(xePair.Element("Description").Value, "", nameHelper));
                                }




                            }
                            else if (xePair.Element("Name").Value.Equals(GAME_OBJECT.SHOPPING_HELPER_INTERACTED_WITH_ME.Value))
                            {
                                // Interactions are events with the same Category and Inhabitant
                                // whose ParentObject is the shopping helper, whose id number is
                                // greater and whose time of day is no later than this event's.
                                // DateTime.Parse reads both times with the current culture.
                                IEnumerable<XElement> interactionEvents =
                                 from xS in xelementsIME
                                 where xS.Element("Category").Value.Equals(xePair.Element("Category").Value)
                                          && xS.Element("Inhabitant").Value.Equals(xePair.Element("Inhabitant").Value)
                                          && xS.Element("ParentObject").Value.Equals(GAME_OBJECT.SHOPPING_HELPER.Value)
                                          && Int32.Parse(xS.Element("OccuranceID").Value.Split(':')[0]) > Int32.Parse(xePair.Element("OccuranceID").Value.Split(':')[0])
                                          && DateTime.Parse(xS.Element("Time").Value).TimeOfDay <= DateTime.Parse(xePair.Element("Time").Value).TimeOfDay
                                 select xS;


                                XElement firstInteraction = interactionEvents.FirstOrDefault();

                                if (isNull(firstInteraction) == false)
                                {
                                    // The interval runs from the first such interaction to this
                                    // event: 10:12:00 to 10:15:30 shows as "3.5 min after coming
                                    // into store".
                                    TimeSpan interval = xePair.Element("Time").Value.TimeSpanParse().Subtract(firstInteraction.Element("Time").Value.TimeSpanParse());
                                    // In minutes, whole hours included: 1:02:30 shows as "62.5". A negative
                                    // interval gives a negative figure.
                                    actionList.Add(new Action(xePair.Element("Description").Value + ": ", interval.TotalMinutes.ToString("0.#") + " min after coming into store", nameHelper));
                                }
                                else
                                {
                                    // With no earlier interaction, the row is added without a
                                    // time.
                                    actionList.Add(new Action(xePair.Element("Description").Value, "", nameHelper));

                                }





                            }
                            else
                            {
                                // Any other timed helper event is shown with its own time.
                                actionList.Add(new Action(xePair.Element("Description").Value, xePair.Element("Time").Value.TimeSpanParse().ToString(), nameHelper));


                            }
                        }
                    }





                    dgActivity.ItemsSource = null;
                    dgActivity.ItemsSource = actionList;
                }




                // The map is rebuilt on each load: old children are removed, and a new Frame with
                // its navigation bar hidden loads the map page.
                gridMap.Children.Clear();
                Frame frm = new Frame();
                frm.NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden;
                // Once loaded, the page shows each shop of the session's store as the setup draws it
                frm.LoadCompleted += delegate
                {
                    // The loaded content must be a Page; otherwise the cast throws. The
                    // UniformGrid named "ugridMap" is found through its logical tree, and without
                    // it Add throws on null. Each StoreMap element becomes one CtrlVMallMapShop,
                    // in StoreMap order.
                    var ugridMap = (System.Windows.Controls.Primitives.UniformGrid)LogicalTreeHelper.FindLogicalNode((Page)frm.Content, "ugridMap");
                    foreach (XElement xShop in report.StoreMap)
                        ugridMap.Children.Add(new CtrlVMallMapShop(xShop, Colors.WhiteSmoke, Colors.LightSteelBlue, Colors.LightGray));
                };
                // The handler is attached before Source is set, so it is in place when the
                // relative page finishes loading.
                frm.Source = new Uri("VMall/xeLoadVMallMap.xaml", UriKind.Relative);
                gridMap.Children.Add(frm);




                // The three product grids are filled only when MoreTimeEvents has events;
                // otherwise they keep their previous sources.
                if (xelementsIME.Count() > 0)
                {
                    // This is the same event list as xelementsIME, limited to purchase events with
                    // a time.
                    IEnumerable<XElement> xelementsPurchasedIME =
                     from element in xelem.Element("ReportData").Element("SessionActivity").Element("MoreTimeEvents").Elements("Event")
                     where CATEGORY.E_ACTION.Equals(element.Element("Category").Value) && GAME_OBJECT.BROUGHT_THEM.Equals(element.Element("Name").Value) && !String.IsNullOrEmpty(element.Element("Time").Value)
                     select element;

                    // myNameList remembers which list names already have a typed row. Only the
                    // first purchase per list carries its list name as the type; later ones get "
                    // ".
                    ObservableCollection<ProductType> myNameList = new ObservableCollection<ProductType>();
                    ProductList productList = new ProductList();

                    // A Description is read as the product before the first ':' and the list after
                    // it, so "Bread:Bakery;2" gives G "Bread" and NAME "Bakery;2". A Description
                    // without ':' throws IndexOutOfRangeException, and with two colons only the
                    // middle piece is kept.
                    var grpProducts = from xx in xelementsPurchasedIME.ToList()
                                      select new { G = xx.Element("Description").Value.Split(':')[0], NAME = xx.Element("Description").Value.Split(':')[1], FIRST = xx.Element("OccuranceID") };

                    foreach (var productGroup in grpProducts)
                    {

                        // The list name is the part of NAME before ';', here "Bakery".
                        string strName_AL = productGroup.NAME.Split(';')[0];

                        // Candidates are statistics purchase or walk-to-product events whose id
                        // number is at least the purchase's own. They are not filtered by product,
                        // so the first one is the earliest such event in document order at or
                        // after the purchase.
                        var xelementsDirections = from xx in xelementsSASE
                                                  where
                                                      (CATEGORY.E_ACTION.Equals(xx.Element("Category").Value)
                                                      &&
                                                      (GAME_OBJECT.BROUGHT_THEM.Equals(xx.Element("Name").Value)
                                                       ||
                                                       GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.Equals(xx.Element("Name").Value))) && System.Convert.ToInt32(xx.Element("OccuranceID").Value.Split(':')[0]) >= System.Convert.ToInt32(productGroup.FIRST.Value.Split(':')[0])
                                                  select xx;





                        // Without a candidate, the row has the product name only.
                        if (isNull(xelementsDirections.ToList().FirstOrDefault()) == false)
                        {
                            XElement xTimeT = xelementsDirections.ToList().FirstOrDefault().Element("Time");
                            // Only the text before '.' is kept and dated 0001-01-02, so
                            // Convert.ToDateTime reads it as a time of day. For example,
                            // "10:15:30.250" becomes 10:15:30 and the fraction is dropped.
                            var xeTouchT = Convert.ToDateTime("0001-01-02 " + xTimeT.Value.Split('.')[0]);
                            ProductType pName = new ProductType(strName_AL);

                            // List names are compared ignoring case.
                            if (myNameList.Where(productType => productType.PType.ToUpper().Equals(strName_AL.ToUpper())).ToList().Count() == 0)
                            {
                                myNameList.Add(pName);
                                // The shelf time comes from the last walk-to-product event whose
                                // Inhabitant equals the product name, ignoring case.
                                XElement xOntoShelf = xelementsDirections.ToList().Where(element => element.Element("Name").Value.ToUpper().Equals(GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.ToUpper()) && element.Element("Inhabitant").Value.ToUpper().Equals(productGroup.G.ToUpper())).LastOrDefault();

                                string strType = strName_AL;
                                // Times are offsets from SessionStart passed to
                                // ReportTime.MinutesSeconds: with SessionStart 10:00:00 and the
                                // first candidate at 10:12:30, TimeBought comes from 12:30. The
                                // last column uses the shelf time, or the truncated candidate time
                                // when there is no shelf event.
                                productList.Add(new Product(productGroup.G, strType, ReportTime.MinutesSeconds(xTimeT.Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse())), isNull(xOntoShelf) ? ReportTime.MinutesSeconds(new TimeSpan(xeTouchT.TimeOfDay.Ticks).Subtract(xelem.Element("SessionStart").Value.TimeSpanParse())) : ReportTime.MinutesSeconds(xOntoShelf.Element("Time").Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()))));
                            }
                            else
                            {
                                XElement xOntoShelf = xelementsDirections.ToList().Where(element => element.Element("Name").Value.ToUpper().Equals(GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.ToUpper()) && element.Element("Inhabitant").Value.ToUpper().Equals(productGroup.G.ToUpper())).LastOrDefault();
                                // This builds the same row as above but with a blank type, since
                                // the list name already has a typed row.
                                productList.Add(new Product(productGroup.G, " ", ReportTime.MinutesSeconds(xTimeT.Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse())), isNull(xOntoShelf) ? ReportTime.MinutesSeconds(new TimeSpan(xeTouchT.TimeOfDay.Ticks).Subtract(xelem.Element("SessionStart").Value.TimeSpanParse())) : ReportTime.MinutesSeconds(xOntoShelf.Element("Time").Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()))));
                            }
                        }
                        else
                        {
                            productList.Add(new Product(productGroup.G, " ", "", ""));
                        }
                    }

                    dataGridBoughtFromList.ItemsSource = null;
                    dataGridBoughtFromList.ItemsSource = productList;


                    // These rerun the ShopsIn and ShopsOut queries with the same filters as at the
                    // top of Load.
                    IEnumerable<XElement> xelementsShopsInItems =
                      from shop in xelem.Element("ReportData").Element("Demographics").Element("ShopsVisted").Element("ShopsIn").Elements("Shop")
                      where (shop.Element("ShopName").Value != null && !shop.Element("ShopName").Value.Equals(""))
                      select shop;

                    IEnumerable<XElement> xelementsShopsOutItems =
                    from shop in xelem.Element("ReportData").Element("Demographics").Element("ShopsVisted").Element("ShopsOut").Elements("Shop")
                    where (shop.Element("Time").Value != null && !shop.Element("Time").Value.Equals(""))
                    select shop;



                    // myOtherNameList is shared by this loop and the bought-not-requested loop
                    // below. A shop name that gets a type here gives later unrequested items of
                    // the same list a type of " ".
                    ObservableCollection<ProductType> myOtherNameList = new ObservableCollection<ProductType>();
                    ProductList productListItems = new ProductList();

                    // Each entered shop becomes one row. A shop without FirstPurchase gets
                    // "00:00:00" as its bought time and no touch time.
                    foreach (XElement productGroup in xelementsShopsInItems)
                    {

                        string strName_AL = productGroup.Element("ShopName").Value;

                        if (isNull(productGroup.Element("FirstPurchase")) == false)
                        {

                            // Events are tied to the shop through the resource named by ShopName,
                            // compared with Inhabitant ignoring case, starting from the
                            // FirstPurchase id number.
                            var xelementsDirections = from xx in xelementsSASE.ToList()
                                                      where
                                                          CATEGORY.E_ACTION.Equals(xx.Element("Category").Value)
                                                          && (GAME_OBJECT.BROUGHT_THEM.Equals(xx.Element("Name").Value)
                                                             || GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.Equals(xx.Element("Name").Value))
                                                          && Application.Current.FindResource(strName_AL).ToString().ToUpper().Equals(xx.Element("Inhabitant").Value.ToUpper())
                                                          && Convert.ToInt32(xx.Element("OccuranceID").Value.Split(':')[0]) >= Convert.ToInt32(productGroup.Element("FirstPurchase").Value.Split(':')[0])
                                                      select xx;

                            // A shop with FirstPurchase but no matching event has no bought time,
                            // as in the guarded loops. FindResource throws if the shop name has no
                            // resource.
                            XElement xTimeT = xelementsDirections.ToList().Select(xx => xx.Element("Time")).FirstOrDefault();
                            // The touch time comes from the shop's FirstTime, truncated at '.'
                            // like the purchase times; FirstTime must exist.
                            var xeTouchT = Convert.ToDateTime("0001-01-02 " + productGroup.Element("FirstTime").Value.Split('.')[0]);



                            ProductType pName = new ProductType(productGroup.Element("ShopName").Value);
                            // Shop names are compared ignoring case.
                            if (!myOtherNameList.Select(productType => productType.PType.ToUpper()).ToList().Contains(strName_AL.ToUpper()))
                            {

                                myOtherNameList.Add(pName);
                                XElement xOntoShelf = xelementsDirections.ToList().Where(element => element.Element("Name").Value.ToUpper().Equals(GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.ToUpper())).LastOrDefault();

                                string strType = pName.PType;


                                // Types are grouped by exact, case-sensitive name. "Butcher"
                                // becomes "Food & Newsagent", "Perfumery" becomes "Miscellaneous",
                                // "Bootmaker" becomes "Woman's Fashion" and "Sportswear" becomes
                                // "Mens Fashion"; any other name stays as it is.
                                if (strType.Equals("Grocery") || strType.Equals("Fruit and Vegetables") || strType.Equals("Butcher") || strType.Equals("Delicatessen") || strType.Equals("Newsagent") || strType.Equals("BAKERY") || strType.Equals("FRUIT & VEG + GROCERY"))
                                    strType = "Food & Newsagent";

                                else if (strType.Equals("Card and Gift") || strType.Equals("Jewellery") || strType.Equals("Perfumery") || strType.Equals("Card and Gift & Home Decor"))
                                    strType = "Miscellaneous";

                                else if (strType.Equals("Woman's Fashion") || strType.Equals("Bootmaker") || strType.Equals("Hairdresser"))
                                    strType = "Woman's Fashion";

                                else if (strType.Equals("Mens Fashion") || strType.Equals("Menswear") || strType.Equals("Sportswear"))
                                    strType = "Mens Fashion";


                                // The bought time is blank when no event matched. The last column
                                // prefers the last walk-to-product event and falls back to
                                // FirstTime.
                                string time = isNull(xTimeT) ? "" : ReportTime.MinutesSeconds(xTimeT.Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()));
                                string time2 = ReportTime.MinutesSeconds(new TimeSpan(xeTouchT.TimeOfDay.Ticks).Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()));
                                productListItems.Add(new Product(productGroup.Element("ShopName").Value, strType, time, (xOntoShelf == null) ? time2 : ReportTime.MinutesSeconds(xOntoShelf.Element("Time").Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()))));
                            }
                            else
                            {
                                XElement xOntoShelf = xelementsDirections.ToList().Where(element => element.Element("Name").Value.ToUpper().Equals(GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.ToUpper())).LastOrDefault();

                                string time = isNull(xTimeT) ? "" : ReportTime.MinutesSeconds(xTimeT.Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()));
                                string time2 = ReportTime.MinutesSeconds(new TimeSpan(xeTouchT.TimeOfDay.Ticks).Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()));
                                productListItems.Add(new Product(productGroup.Element("ShopName").Value, " ", time, (xOntoShelf == null) ? time2 : ReportTime.MinutesSeconds(xOntoShelf.Element("Time").Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()))));
                            }
                        }
                        else
                        {

                            productListItems.Add(new Product(productGroup.Element("ShopName").Value, " ", TimeSpan.Zero.ToString(), ""));
                        }
                    }




                    dataGridNotBoughtFromList.ItemsSource = null;
                    dataGridNotBoughtFromList.ItemsSource = productListItems;



                    /*
                    Items bought and not shop list
                     */



                    IEnumerable<XElement> xelementsPurchasedIMEII =
                     from element in xelem.Element("ReportData").Element("SessionActivity").Element("MoreTimeEvents").Elements("Event")
                     where CATEGORY.E_ACTION.Equals(element.Element("Category").Value) && GAME_OBJECT.BROUGHT_THEM.Equals(element.Element("Name").Value) && !String.IsNullOrEmpty(element.Element("Time").Value)
                     select element;

                    // Rows for purchases whose list name differs from the one
                    // ShoppingListInfo.GetListShopName returns.
                    ProductList productListNotRequested = new ProductList();

                    foreach (XElement productGroup in xelementsPurchasedIMEII.ToList())
                    {
                        // For "Milk:Grocery;1", strName_AL is "Grocery;1", and its part before
                        // ';', "Grocery", is the list name compared and typed below.
                        string strName_AL = productGroup.Element("Description").Value.Split(':')[1];

                        if (!strName_AL.ToUpper().Split(';')[0].ToUpper().Equals(ShoppingListInfo.GetListShopName().ToUpper())) //Has this items shop already been loaded at the beginning?
                        {
                            // The product name is the part before the first ':', "Milk" in the
                            // example above.
                            string strProductName = productGroup.Element("Description").Value.Split(':')[0];

                            // Here events are matched by product name alone, with no id bound, so
                            // repeated purchases of one product all take the earliest matching
                            // event.
                            var xelementsDirections = from xx in xelementsSASE
                                                      where
                                                          CATEGORY.E_ACTION.Equals(xx.Element("Category").Value)
                                                          && (GAME_OBJECT.BROUGHT_THEM.Equals(xx.Element("Name").Value)
                                                             || GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.Equals(xx.Element("Name").Value))
                                                          && xx.Element("Inhabitant").Value.ToUpper().Equals(strProductName.ToUpper())
                                                      select xx;

                            if (isNull(xelementsDirections.ToList().FirstOrDefault()) == false)
                            {
                                XElement xTimeT = xelementsDirections.ToList().FirstOrDefault().Element("Time");

                                // The time is truncated at '.' and dated as in the list-purchase
                                // loop.
                                var xeTouchT = Convert.ToDateTime("0001-01-02 " + xTimeT.Value.Split('.')[0]);

                                ProductType pName = new ProductType(strName_AL.Split(';')[0]);

                                if (!myOtherNameList.Select(productType => productType.PType.ToUpper()).ToList().Contains(strName_AL.ToUpper().Split(';')[0].ToUpper()))
                                {

                                    myOtherNameList.Add(pName);
                                    var xOntoShelf = xelementsDirections.Where(element => element.Element("Name").Value.ToUpper().Equals(GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.ToUpper())).LastOrDefault();
                                    string strType = pName.PType;

                                    if (strType.Equals("Grocery") || strType.Equals("Fruit and Vegetables") || strType.Equals("Butcher") || strType.Equals("Delicatessen") || strType.Equals("Newsagent") || strType.Equals("BAKERY") || strType.Equals("FRUIT & VEG + GROCERY"))
                                        strType = "Food & Newsagent";

                                    else if (strType.Equals("Card and Gift") || strType.Equals("Jewellery") || strType.Equals("Perfumery") || strType.Equals("Card and Gift & Home Decor"))
                                        strType = "Miscellaneous";

                                    else if (strType.Equals("Woman's Fashion") || strType.Equals("Bootmaker") || strType.Equals("Hairdresser"))
                                        strType = "Woman's Fashion";

                                    else if (strType.Equals("Mens Fashion") || strType.Equals("Menswear") || strType.Equals("Sportswear"))
                                        strType = "Mens Fashion";


                                    // The row uses the same type grouping as the shop loop. The
                                    // touch time comes from the last walk-to-product event for
                                    // this product, or else from the truncated first event time.
                                    productListNotRequested.Add(new Product(strProductName, strType, ReportTime.MinutesSeconds(xTimeT.Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse())), ReportTime.MinutesSeconds(((xOntoShelf == null) ? new TimeSpan(xeTouchT.TimeOfDay.Ticks) : xOntoShelf.Element("Time").Value.TimeSpanParse()).Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()))));
                                }
                                else
                                {
                                    var xOntoShelf = xelementsDirections.Where(element => element.Element("Name").Value.ToUpper().Equals(GAME_OBJECT.WALK_TOWARDS_PURCHASED_PRODUCT.ToUpper())).LastOrDefault();

                                    productListNotRequested.Add(new Product(strProductName, " ", ReportTime.MinutesSeconds(xTimeT.Value.TimeSpanParse().Subtract(xelem.Element("SessionStart").Value.TimeSpanParse())), ReportTime.MinutesSeconds(((xOntoShelf == null) ? new TimeSpan(xeTouchT.TimeOfDay.Ticks) : xOntoShelf.Element("Time").Value.TimeSpanParse()).Subtract(xelem.Element("SessionStart").Value.TimeSpanParse()))));
                                }
                            }
                            else
                            {
                                // With no matching statistics event, the row has the product name
                                // only.
                                productListNotRequested.Add(new Product(strProductName, " ", "", ""));
                            }
                        }
                    }

                    dataGridBoughtNotRequested.ItemsSource = null;
                    dataGridBoughtNotRequested.ItemsSource = productListNotRequested;



                }

            }

        }







        /// <summary>
        /// Counts events in category E_MISC that are ended follows, have an id number strictly
        /// greater than xeCurrent's and have an Inhabitant equal to xeCurrent's; the second where
        /// skips events without an Inhabitant. Load treats any count above zero as a finished
        /// follow. Unlike the lookup for untimed follows in Load, which uses the event's own
        /// Category and also accepts an equal id, this requires E_MISC and a later id.
        /// </summary>
        static int HasEndFollow(IEnumerable<XElement> elements, XElement xeCurrent)
        {
            return (from element in elements.ToList()

                    where CATEGORY.E_MISC.Equals(element.Element("Category").Value)
                       && GAME_OBJECT.SHOPPING_HELPER_ENDED_FOLLOW.Equals(element.Element("Name").Value)
                       && (Convert.ToInt32(element.Element("OccuranceID").Value.Split(':')[0]) > Convert.ToInt32(xeCurrent.Element("OccuranceID").Value.Split(':')[0]))
                    where isNull(element.ElementAnyNS("Inhabitant")) == false && isNull(element.ElementAnyNS("Inhabitant").Value) == false
                        && element.ElementAnyNS("Inhabitant").Value.Equals(xeCurrent.Element("Inhabitant").Value)
                    select element).Count();
        }


        /// <summary>
        /// Holds the rows for dgActivity; as an ObservableCollection it reports each Add to a bound
        /// grid.
        /// </summary>
        public class ActionsList : ObservableCollection<Action>
        {
            public ActionsList()
            {
            }
        }

        /// <summary>
        /// One activity row with ActionType, Time and Subject. Inside CtrlReportVMall this nested
        /// class hides System.Action. The constructor takes type, time and subject in that order.
        /// </summary>
        public class Action
        {
            private string time;
            private string actionType;
            private string subject;

            public string Time
            {
                get { return time; }
                set { time = value; }
            }

            public string ActionType
            {
                get { return actionType; }
                set { actionType = value; }
            }

            public string Subject
            {
                get { return subject; }
                set { subject = value; }
            }

            public Action(string type, string time, string subject)
            {
                this.actionType = type;
                this.time = time;
                this.subject = subject;
            }
        }

        /// <summary>
        /// Row collection used by all three product grids.
        /// </summary>
        public class ProductList : ObservableCollection<Product>
        {
            public ProductList()
            {
            }
        }

        /// <summary>
        /// One product row. Times arrive already formatted as strings, an empty string means no
        /// time was found, and ProductType is " " for a name that already has a typed row.
        /// </summary>
        public class Product
        {
            private string productName;
            private string productType;
            private string timeBought;
            private string timeSinceFirstTouch;

            public string ProductName
            {
                get { return productName; }
                set { productName = value; }
            }

            public string ProductType
            {
                get { return productType; }
                set { productType = value; }
            }

            public string TimeBought
            {
                get { return timeBought; }
                set { timeBought = value; }
            }

            public string TimeSinceFirstTouch
            {
                get { return timeSinceFirstTouch; }
                set { timeSinceFirstTouch = value; }
            }

            public Product(string productName, string productType, string timeBought, string timeSinceFirstTouch)
            {
                this.productName = productName;
                this.productType = productType;
                this.timeBought = timeBought;
                this.timeSinceFirstTouch = timeSinceFirstTouch;
            }
        }

        public class ProductNameList : ObservableCollection<ProductType>
        {
            public ProductNameList()
            {
            }
        }

        /// <summary>
        /// Wraps one list or shop name; Load keeps these only to check whether a name already has a
        /// typed row.
        /// </summary>
        public class ProductType
        {
            private string pType;

            public string PType
            {
                get { return pType; }
                set { pType = value; }
            }

            public ProductType(string productType)
            {
                this.pType = productType;
            }
        }

        /// <summary>
        /// Row collection for dataGridAnnouncements.
        /// </summary>
        public class AnnouncementsList : ObservableCollection<Announcement>
        {
            public AnnouncementsList()
            {
            }
        }

        /// <summary>
        /// One announcement row. Its plain properties raise no change notification, so the values
        /// are set once through the constructor.
        /// </summary>
        public class Announcement
        {
            private string name;
            private string frequency;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string Frequency
            {
                get { return frequency; }
                set { frequency = value; }
            }

            public Announcement(string name, string frequency)
            {
                this.name = name;
                this.frequency = frequency;
            }
        }
    }





}
