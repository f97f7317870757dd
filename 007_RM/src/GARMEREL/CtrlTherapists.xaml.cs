/*
 * Lists therapists as rows and filters them as the user types. LoadTherapistsList builds one
 * CtrlTherapist row per doctor, listens for each row's remove event and notifies the container.
 * The search handler hides rows by collapsing them with zero height and shows them again at the
 * row control's height plus 2. Adding a therapist replaces the list with a single selected
 * new-entry row. Removing deletes the doctor from the store when the row has one and then rebuilds
 * the whole list.
 */
using Microsoft.Cui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GarvoRioManager.Model;

namespace GARMEREL
{
    public partial class CtrlTherapists : UserControl
    {
        /// <summary>
        /// Carries empty EventArgs, so a handler has to read the selected row itself.
        /// </summary>
        public event EventHandler EventTherapistSelectionChanged;

        public System.Windows.Visibility AddingVisibility
        {
            // Only btnAddTherapist is toggled; btnAddTherapistAlt, which also adds, keeps its own
            // visibility.
            get { return this.btnAddTherapist.Visibility; }
            set { this.btnAddTherapist.Visibility = value; }
        }

        public CtrlTherapists()
        {
            this.InitializeComponent();

            this.LoadTherapistsList();
        }

        //  Public fuctions

        public void LoadTherapistsList()
        {
            IQueryable<RM_Doctor> DoctorsList = RM_Manager.GetInstance().GetDocFromLastName("");

            // New rows start visible, so any text left in the search box is not reapplied after a
            // reload until it changes again.
            this.lbTherapists.Items.Clear();

            foreach (RM_Doctor actDoctor in DoctorsList)
            {
                ListBoxItem itemTherapist = new ListBoxItem();

                itemTherapist.Padding = new Thickness(0);
                // The doctor is kept on the row's CtrlTherapist, and the search handler reads it
                // back through the Therapist property.
                itemTherapist.Content = new CtrlTherapist(actDoctor);
                ((CtrlTherapist)itemTherapist.Content).EventTherapistRemoved += this.therapist_Removed;
                // The double-click handler attached here has an empty body, so double-clicking a
                // row does nothing beyond the list's own behaviour.
                itemTherapist.MouseDoubleClick += this.itemTherapist_MouseDoubleClick;
                this.lbTherapists.Items.Add(itemTherapist);
            }

            // Nothing is selected now, so the container drops the therapist it showed.
            if (this.EventTherapistSelectionChanged != null)
                this.EventTherapistSelectionChanged(this, new EventArgs());
        }

        //  Events

        private void txtTherapistSearcher_ChangeText(object sender, EventArgs e)
        {
            int MatchingResults = 0;
            List<int> SelectedPositions = new List<int>();

            if (string.IsNullOrWhiteSpace(txtTherapistSearcher.Text))
            {
                //  No filtering
                try
                {
                    // Every row is shown again at its control's ActualHeight plus 2, e.g. a
                    // 30-pixel control gives a 32-pixel row; an exception ends the loop silently
                    // and leaves later rows as they were.
                    for (int i = 0; i <= this.lbTherapists.Items.Count - 1; i++)
                    {
                        ((ListBoxItem)(this.lbTherapists.Items.GetItemAt(i))).Height = ((CtrlTherapist)(((ListBoxItem)(this.lbTherapists.Items.GetItemAt(i))).Content)).ActualHeight + 2;
                        ((ListBoxItem)(this.lbTherapists.Items.GetItemAt(i))).Visibility = Visibility.Visible;
                        MatchingResults += 1;
                    }
                }
                catch { }
            }
            else
            {
                //  Filtering
                MatchingResults = 0;
                char[] Separation = { ' ' };
                // The search is upper-cased and split on spaces with empty parts dropped, e.g. "
                // ana  gar " becomes ANA and GAR.
                string[] substrEntire = this.txtTherapistSearcher.Text.ToUpper().Split(Separation, StringSplitOptions.RemoveEmptyEntries);

                try
                {
                    for (int i = 0; i <= this.lbTherapists.Items.Count - 1; i++)
                    {
                        //  Get full name and split it
                        RM_Doctor itemDoctor = ((CtrlTherapist)(((ListBoxItem)(this.lbTherapists.Items[i])).Content)).Therapist;
                        // A row without a doctor, such as the new-entry row, yields no name words
                        // and is therefore hidden by any non-blank search.
                        string strEntire = itemDoctor == null ? string.Empty : (itemDoctor.Givenname + " " + itemDoctor.Surname).ToUpper();
                        string[] substrD = strEntire.Split(Separation, StringSplitOptions.RemoveEmptyEntries);

                        bool ExitFor = false;
                        int coincidences = 0;

                        //  Each word in search
                        for (int word = 0; word <= substrEntire.Count() - 1; word++)
                        {
                            //  Each word in data base
                            for (int wordsCoincidence = 0; wordsCoincidence <= substrD.Count() - 1; wordsCoincidence++)
                            {
                                // The check is a substring test on upper-cased text, so GAR
                                // matches GARCIA and so does ARC.
                                bool hit = substrD[wordsCoincidence].IndexOf(substrEntire[word]) >= 0;
                                if (hit)
                                {
                                    coincidences += 1;
                                }

                                //  check for coincidences
                                if (coincidences == substrEntire.Count())
                                {
                                    //  all words on search match in database
                                    MatchingResults += 1;
                                    ((ListBoxItem)(this.lbTherapists.Items[i])).Visibility = Visibility.Visible;
                                    ((ListBoxItem)(this.lbTherapists.Items[i])).Height = ((CtrlTherapist)(((ListBoxItem)(this.lbTherapists.Items[i])).Content)).ActualHeight + 2;
                                    ExitFor = true;
                                    break;
                                }

                                //  a search word counts once, on its first matching name word
                                if (hit)
                                { break; }
                            }
                            //  exit for, not all words have been found onto this entry
                            if (ExitFor)
                            { break; }
                        }
                        //  not all words have been found onto this entry
                        if (!ExitFor)
                        {
                            ((ListBoxItem)(this.lbTherapists.Items[i])).Height = 0;
                            ((ListBoxItem)(this.lbTherapists.Items[i])).Visibility = Visibility.Collapsed;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Clicking back into the list while a row is already selected does not change the
        /// selection, so focus re-sends the notification to the container.
        /// </summary>
        private void lbTherapists_GotFocus(object sender, RoutedEventArgs e)
        {
            //  Existing users only
            if (this.lbTherapists.SelectedIndex > -1)
            {
                this.EventTherapistSelectionChanged(this, new EventArgs());
            }
        }

        private void lbTherapists_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //  Existing users only
            if (this.lbTherapists.SelectedIndex > -1)
            {
                this.EventTherapistSelectionChanged(this, new EventArgs());
            }
        }

        private void AddNewTherapist()
        {
            // Until LoadTherapistsList runs again, the list holds only the new-entry row.
            this.lbTherapists.Items.Clear();

            //  Prepen
            ListBoxItem itemTherapist = new ListBoxItem();

            itemTherapist.Padding = new Thickness(0);
            itemTherapist.Content = new CtrlTherapist();
            ((CtrlTherapist)itemTherapist.Content).EventTherapistRemoved += this.therapist_Removed;
            itemTherapist.MouseDoubleClick += this.itemTherapist_MouseDoubleClick;
            this.lbTherapists.Items.Insert(0, itemTherapist);

            // Selecting the new row and raising the event lets the container switch to an empty
            // form for it.
            this.lbTherapists.SelectedIndex = 0;

            this.EventTherapistSelectionChanged(this, new EventArgs());
        }

        private void btnAddTherapist_Click(object sender, RoutedEventArgs e)
        {
            this.AddNewTherapist();
        }

        //  Auxiliary

        private void itemTherapist_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        { }

        /// <summary>
        /// A removed therapist leaves the store and the list; a new entry only the list.
        /// </summary>
        private void therapist_Removed(object sender, EventArgs e)
        {
            // The new-entry row has no doctor, so in that case nothing is removed from the store
            // and only the list is rebuilt.
            if (((CtrlTherapist)sender).Therapist != null)
            {
                ((CtrlTherapist)sender).Therapist.Remove();
            }
            // The rebuild discards every row, including a new-entry row, and raises the selection
            // event with nothing selected.
            this.LoadTherapistsList();
        }

        /// <summary>
        /// Does the same as btnAddTherapist, so both buttons create the new-entry row in the same
        /// way.
        /// </summary>
        private void btnAddTherapistAlt_Click(object sender, RoutedEventArgs e)
        {
            this.AddNewTherapist();
        }

    }
}
