/*
 * Prepares a shopping centre map for display. It loads the centre, its shops and their aisles, and
 * the places in its areas. It gives each shop a colour and exposes the collections the view binds
 * to. The report constructor also counts how often the shopper's recorded moves enter each place
 * and rounds the session duration. The parameterless constructor picks the centre from the current
 * game's parameters, falling back to id 3. FillData needs shoppingCenter set first, and
 * CountVisits needs the places that FillData loads.
 */
using Acme.Common.Containers;
using Acme.Common.Infrastructure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;

namespace RM
{
    public class ShoppingPresenterViewModel : ObservableObject
    {
        private ObservableCollection<Aisle> allAisles;

        private int aislesCount;

        private ObservableCollection<PlaceInShoppingCenter> places;

        private ObservableCollection<Shop> shops;

        private ShoppingCenter shoppingCenter;

        private ShopperActivityLog shopperActivityLog;

        private int sessionDuration;

        private int secondsOnSlider;

        public ObservableCollection<Aisle> AllAisles
        {
            get
            {
                return this.allAisles;
            }
            set
            {
                this.allAisles = value;
            }
        }
        
        public int AislesCount
        {
            get
            {
                return this.aislesCount;
            }
            set
            {
                this.aislesCount = value;
            }
        }
        
        public ObservableCollection<PlaceInShoppingCenter> Places
        {
            get
            {
                return this.places;
            }
            set
            {
                this.places = value;
            }
        }
        
        public ObservableCollection<Shop> Shops
        {
            get
            {
                return this.shops;
            }
            set
            {
                this.shops = value;
            }
        }
        
        public ShoppingCenter ShoppingCenter
        {
            get
            {
                return this.shoppingCenter;
            }
            set
            {
                this.shoppingCenter = value;
            }
        }
        
        public ShopperActivityLog ShopperActivityLog
        {
            get
            {
                return this.shopperActivityLog;
            }
            set
            {
                this.shopperActivityLog = value;
            }
        }
        
        public int SessionDuration
        {
            get
            {
                return this.sessionDuration;
            }
            set
            {
                this.sessionDuration = value;
            }
        }
        
        public int SecondsOnSlider
        {
            get
            {
                return this.secondsOnSlider;
            }
            set
            {
                this.secondsOnSlider = value;
            }
        }

        // What the view draws, each at its X and Y: the aisles in their shop's colour, the aisles' names, the shops' names
        public ObservableCollection<Aisle> AislesColored { get; set; }

        public ObservableCollection<Aisle> AisleNames { get; set; }

        public ObservableCollection<Shop> ShopNames { get; set; }

        public ShoppingPresenterViewModel(RM_Report report)
        {
            this.shopperActivityLog = report.ShopperActivityLog;
            this.shoppingCenter = RM_Report.FillShoppingCenter(this.shopperActivityLog.ShoppingCenterID);
            this.FillData();
            this.CountVisits();
            // Math.Round uses banker's rounding by default, so 12.5 becomes 12 and 13.5 becomes 14
            // before the int cast.
            this.sessionDuration = (int)Math.Round(this.shopperActivityLog.SessionDuration);
        }

        public ShoppingPresenterViewModel(int idShoppingCenter)
        {
            this.shoppingCenter = RM_Report.FillShoppingCenter(idShoppingCenter);
            this.FillData();
        }

        public ShoppingPresenterViewModel()
        {
            // Keeps the current game's parameters whose ClinicianActivity is 1; the first one's
            // IdValue names the centre to show.
            IEnumerable<RM_GameParam> source = from p in RM_GameParameter.GetParametersByGame(ClientBroker.Instance.GetPaientGameId())
                                               where p.ClinicianActivity == 1
                                               select p;
            int idShoppingCenter = (!source.Any<RM_GameParam>()) ? 3 : source.First<RM_GameParam>().IdValue;
            this.shoppingCenter = RM_Report.FillShoppingCenter(idShoppingCenter);
            this.FillData();
        }

        private void FillData()
        {
            // The list is materialised once, so the renaming and the later sorts all act on the
            // same Shop objects.
            IEnumerable<Shop> source = from s in RM_Report.FillShops(this.shoppingCenter.Id).ToList<Shop>()
                                       orderby s.Category
                                       select s;
            TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
            source.ForEach(delegate (Shop s)
            {
                // Lower-cases first because ToTitleCase leaves all-capital words unchanged, so
                // "BOOK SHOP" becomes "Book Shop"; the current culture decides the casing rules.
                s.Name = textInfo.ToTitleCase(s.Name.ToLower());
            });
            // The final order is category, then name, and this order also fixes which colour each
            // shop gets below.
            source = from s in source
                     orderby s.Category, s.Name
                     select s;
            this.shops = new ObservableCollection<Shop>(source);
            // Aisles are listed shop by shop in shop-name order rather than category order, so
            // their sequence can differ from Shops.
            this.allAisles = new ObservableCollection<Aisle>((from s in this.Shops.OrderBy((Shop s) => s.Name)
                                                              from a in s.Aisles
                                                              select a).ToList<Aisle>());
            // Sums each shop's aisle count, which equals the number of aisles in AllAisles.
            this.aislesCount = (from s in this.Shops
                                select s.Aisles.Count).Sum();
            // Places are looked up through the centre's areas; CountVisits increments counters on
            // these same objects.
            this.places = new ObservableCollection<PlaceInShoppingCenter>(RM_Report.FillPlaces(RM_Report.FillAreas(this.shoppingCenter.Id)));
            // Each shop takes the next of the available colours, and its aisles the colour of their shop.
            int color = 0;
            foreach (Shop s in this.shops)
            {
                // Wraps round with modulo: with five colours, the sixth shop reuses the first
                // colour.
                s.Background = Shop.AvailableColors[color++ % Shop.AvailableColors.Length];
                // Each aisle takes its own shop's colour, so all aisles of one shop match.
                s.Aisles.ForEach(a => a.Background = s.Background);
            }
            // Each is a separate collection, so adding or removing items in one leaves the others
            // and AllAisles unchanged.
            this.AislesColored = new ObservableCollection<Aisle>(this.allAisles);
            this.AisleNames = new ObservableCollection<Aisle>(this.allAisles);
            this.ShopNames = new ObservableCollection<Shop>(this.shops);
        }

        /// <summary>
        /// Counts each place's visits in the shopper's moves: a move into a place (the 20 x 20 box
        /// the view draws at its X and Y) from outside it is one visit.
        /// </summary>
        private void CountVisits()
        {
            PlaceInShoppingCenter last = null;
            foreach (ShopperMove move in this.shopperActivityLog.ShopperMoves)
            {
                // The first place whose box holds the point wins, with the left and top edges
                // inside and the right and bottom edges outside: for a place at X 100, a move at X
                // 119 counts and one at X 120 does not.
                PlaceInShoppingCenter place = this.places.FirstOrDefault(p => move.X >= p.X && move.X < p.X + 20 && move.Y >= p.Y && move.Y < p.Y + 20);
                // Consecutive moves in the same place add one visit, and leaving to open floor
                // (null) before coming back counts again; moves A, A, null, A, B give A two visits
                // and B one.
                if (place != null && place != last)
                    place.VisitsCounter++;
                last = place;
            }
        }
    }
}
