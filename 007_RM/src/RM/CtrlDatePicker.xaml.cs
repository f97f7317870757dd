/*
 * A date picker built from a calendar, a text box and a toggle check box. Choosing a date writes
 * it into the text box and plays the "clench" storyboard. The clear button empties the calendar
 * and text box and checks the toggle, with _suppressToggle keeping the toggle handlers from
 * playing the storyboard a second time.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlDatePicker.xaml
    /// </summary>
    public partial class CtrlDatePicker : UserControl
    {
        /// <summary>
        /// True only while btn_Click sets IsChecked itself, so chbCalendar_Checked and
        /// chbCalendar_Unchecked return without starting the storyboard.
        /// </summary>
        private bool _suppressToggle;

        #region Properties

        public DateTime? SelectedDate
        {
            get { return this.calendar.SelectedDate; }
            set { this.calendar.SelectedDate = value; }
        }

        #endregion Properties

        #region Methods

        public CtrlDatePicker()
        {
            InitializeComponent();
        }

        public void SetDate(DateTime date)
        {
            this.SelectedDate = date;
        }

        #endregion Methods

        #region Event Handlers

        private void calendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            // poznamenam do textboxu vybrany datum
            if (this.calendar.SelectedDate != null)
            {
                // Written as two-digit day and month and four-digit year separated by dots, with
                // the time part dropped.
                this.txtDate.Text = ((DateTime)this.calendar.SelectedDate).Date.ToString("dd.MM.yyyy");
            }
            else
            {
                this.txtDate.Text = "";
            }
            this.SelectedDate = this.calendar.SelectedDate;
            // skryji se datum

            var sb = (Storyboard)Resources["clench"];
            // Played after every selection change, including one that clears the date.
            sb.Begin();
        }

        #region events for VisualStateChanged

        private void chbCalendar_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this._suppressToggle == true)
            {
                return;
            }
            var sb = (Storyboard)Resources["clench"];
            sb.Begin();
        }

        #endregion events for VisualStateChanged

        #region events for basic actions

        private void btn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.SelectedDate = null;
            this.calendar.SelectedDate = null;

            // If the box is already checked, no Checked event is raised at all; the flag matters
            // only when it was unchecked.
            this._suppressToggle = true;
            this.chbCalendar.IsChecked = true;
            this._suppressToggle = false;

            this.txtDate.Text = "";

            var sb = (Storyboard)Resources["clench"];
            sb.Begin();
        }

        private void chbCalendar_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // zobrazim nebo schovam Calendar
            if (this._suppressToggle == true)
            {
                return;
            }

            var sb = (Storyboard)Resources["clench"];
            sb.Begin();
        }

        #endregion events for basic actions

        #endregion Event Handlers
    }
}
