/*
 * Edits an angle-set game parameter through a grid of sector controls: each sector toggles one
 * angle in the parameter's Angles list, and the title shows the name with ValueAsString. Assigning
 * Param decides which sectors the parameter's Step shows and marks those whose angle is already in
 * the list. Single selections, select-all and deselect-all each change Angles first, then notify
 * through RaiseParamChangedEvent with the new angle count and an add or remove reason, and refresh
 * the title. The handlers read MyParam without a null check, so Param must be set before the user
 * interacts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamRangeAngle.xaml 
    /// </summary>
    public partial class ParamRangeAngle : UserControl
    {
        #region Internal properties
        RM_GameParam MyParam = null;
        public RM_GameParam Param
        {
            get { return MyParam; }
            set
            {
                MyParam = value;
                if (MyParam == null)
                    lblTitle.Content = null;
                else
                {
                    // Integer division, so Step must be at least 10 or the modulo below divides by
                    // zero; Step 450 gives 45, which shows the 90 sector and collapses the 30 one.
                    int step = MyParam.Step / 10;
                    foreach (ParamRangeAngleSector ctrl in gridSectors.Children.OfType<ParamRangeAngleSector>())
                    {
                        // Collapsed sectors are still marked when their angle is in the list.
                        ctrl.IsSelected = MyParam.Angles.Contains(ctrl.AngleValue);
                        if ((ctrl.AngleValue % step) == 0)
                            ctrl.Visibility = Visibility.Visible;
                        else
                            ctrl.Visibility = Visibility.Collapsed;
                    }
                    lblTitle.Content = MyParam.Name + " (" + MyParam.ValueAsString + ")";
                }
            }
        }
        #endregion


        #region Initialize
        public ParamRangeAngle()
        {
            InitializeComponent();

            // Handlers are hooked once, on the sectors present after InitializeComponent; sectors
            // added to the grid later are not wired.
            foreach (ParamRangeAngleSector ctrl in gridSectors.Children.OfType<ParamRangeAngleSector>())
            {
                ctrl.OnSelection += new EventHandler(ctrl_OnSelection);
                ctrl.OnFocus += new RoutedEventHandler(ctrl_OnFocus);
            }
        }
        /// <summary>
        /// Chains to the parameterless constructor so the sector handlers are wired before Param
        /// applies the selection.
        /// </summary>
        public ParamRangeAngle(RM_GameParam param)
            : this()
        {
            Param = param;
        }
        #endregion


        #region Event handling
        void ctrl_OnFocus(object sender, RoutedEventArgs e)
        {
            ParamRangeAngleSector ctrl = sender as ParamRangeAngleSector;
            // Centres the marker on the sector: a sector at Left 100 and 40 wide gives centre 120,
            // and a 40-wide marker then sits at Left 100.
            double pos = Canvas.GetLeft(ctrl) + (ctrl.ActualWidth / 2);
            Canvas.SetLeft(borderMarker, pos - (borderMarker.ActualWidth / 2));
            borderMarker.Width = ctrl.ActualWidth;
            borderMarker.Height = ctrl.ActualHeight;
            borderMarker.Visibility = Visibility.Visible;
        }
        void ctrl_OnSelection(object sender, EventArgs e)
        {
            ParamRangeAngleSector ctrl = sender as ParamRangeAngleSector;

            if (ctrl.IsSelected)
            {
                // Sorting after each add keeps Angles ascending whatever order the sectors are
                // picked in.
                MyParam.Angles.Add(ctrl.AngleValue);
                MyParam.Angles.Sort();
            }
            else
                MyParam.Angles.Remove(ctrl.AngleValue);

            lblTitle.Content = MyParam.Name + " (" + MyParam.ValueAsString + ")";
            if (ctrl.IsSelected)
                MyParam.RaiseParamChangedEvent(-100, MyParam.Angles.Count, RM_GameParamChangedReason.AddAngle);
            else
                MyParam.RaiseParamChangedEvent(-100, MyParam.Angles.Count, RM_GameParamChangedReason.RemoveAngle);
        }
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps select-all from storing an angle twice when some were already
            // selected. Only the angles of the sectors the step shows are stored.
            MyParam.Angles.Clear();
            // Unlike a single selection, these adds are not sorted, so Angles follows the grid's
            // child order.
            foreach (ParamRangeAngleSector ctrl in gridSectors.Children.OfType<ParamRangeAngleSector>().Where(sector => sector.Visibility == Visibility.Visible))
                MyParam.Angles.Add(ctrl.AngleValue);
            MyParam.RaiseParamChangedEvent(-100, MyParam.Angles.Count, RM_GameParamChangedReason.AddAngle);

            // Every sector is marked, collapsed ones too, though only the visible angles went into
            // the list.
            foreach (ParamRangeAngleSector ctrl in gridSectors.Children.OfType<ParamRangeAngleSector>())
                ctrl.IsSelected = true;

            lblTitle.Content = MyParam.Name + " (" + MyParam.ValueAsString + ")";
        }
        private void btnDeselectAll_Click(object sender, RoutedEventArgs e)
        {
            // No remove event is raised when nothing was selected, so clearing an empty set stays
            // silent. The list is cleared first, so the value and the listeners see no angles.
            bool anySelected = MyParam.Angles.Count > 0;
            MyParam.Angles.Clear();
            if (anySelected)
                MyParam.RaiseParamChangedEvent(-100, 0, RM_GameParamChangedReason.RemoveAngle);

            foreach (ParamRangeAngleSector ctrl in gridSectors.Children.OfType<ParamRangeAngleSector>())
                ctrl.IsSelected = false;

            lblTitle.Content = MyParam.Name + " (" + MyParam.ValueAsString + ")";
        }
        #endregion
    }
}
