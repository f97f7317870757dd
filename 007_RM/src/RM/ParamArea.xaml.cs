/*
 * Edits one game parameter as a four-by-four grid of ParamAreaCell controls, each with an
 * inclusion checkbox, shown under a title and a colored marker taken from the parameter. The
 * buttons and the cell Selected handler only rewrite the sixteen checkboxes, leaving a whole row,
 * a whole column, all cells or no cells checked. The cell Changed handler records on Param that
 * something was edited. Cells are named by row and then column, so ParamAreaCell21 sits in the
 * third row and second column. The constructor that takes a parameter fills the header and resets
 * HasChanged, and both constructors store the path of ParamArea.xml under the configured data
 * folder.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamArea.xaml.
    /// </summary>
    public partial class ParamArea : UserControl
    {
        /// <summary>
        /// The parameter being edited. It stays null when the parameterless constructor is used,
        /// and the Param property reads and writes this same field.
        /// </summary>
        private RM_GameParam param;

        /// <summary>
        /// Full path of ParamArea.xml inside RM_Config.DataFolder, worked out once per instance
        /// when the control is built.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Init Parameter Edit. Color: Gray.
        /// </summary>
        public ParamArea()
        {
            // InitializeComponent must run first because it creates lblTitle, borderMarker and the
            // sixteen cells that the rest of the class touches.
            InitializeComponent();

            this.filePath = GetFilePath();
        }

        /// <summary>
        /// Init Parameter Edit with specified name and color.
        /// </summary>
        public ParamArea(RM_GameParam gameParam)
        {
            // This runs before anything else so that the named elements exist when the title and
            // marker are set below.
            InitializeComponent();

            this.param = gameParam;

            // gameParam must not be null, since its Name and MarkerColor are read immediately.
            this.lblTitle.Content = param.Name;
            // MarkerColor is used as a resource key, not as a color value. The border's background
            // is looked up in the resources and follows that resource if it is replaced later.
            this.borderMarker.SetResourceReference(Border.BackgroundProperty, param.MarkerColor);
            // A newly built editor counts as unmodified until the user changes a cell. This goes
            // through the Param property, which by this point refers to gameParam.
            this.Param.HasChanged = false;
            // This is the same path the parameterless constructor produces, so both ways of
            // building the control point at one file.
            this.filePath = GetFilePath();
        }

        /// <summary>
        /// Child-ParamArea wanted to select a column.
        /// </summary>
        private void ParamAreaCell_Selected(object sender, RoutedEventArgs e)
        {
            // The grid's children are taken to be in row-major order, four per row, so the index
            // modulo 4 gives the column. For example, a cell at index 6 is in column 6 % 4 = 2,
            // and the lines below leave only ParamAreaCell02, 12, 22 and 32 checked. The cast
            // fails if the sender is not a ParamAreaCell. IndexOf returns -1 for a cell outside
            // ugridCells, which gives col = -1 and clears every box.
            int col = this.ugridCells.Children.IndexOf((ParamAreaCell)sender) % 4;

            // Each box is set to whether its column matches. The click therefore replaces any
            // earlier selection with exactly one full column rather than adding to it.
            this.ParamAreaCell00.chbIncluded.IsChecked = (col == 0);
            this.ParamAreaCell10.chbIncluded.IsChecked = (col == 0);
            this.ParamAreaCell20.chbIncluded.IsChecked = (col == 0);
            this.ParamAreaCell30.chbIncluded.IsChecked = (col == 0);

            this.ParamAreaCell01.chbIncluded.IsChecked = (col == 1);
            this.ParamAreaCell11.chbIncluded.IsChecked = (col == 1);
            this.ParamAreaCell21.chbIncluded.IsChecked = (col == 1);
            this.ParamAreaCell31.chbIncluded.IsChecked = (col == 1);

            this.ParamAreaCell02.chbIncluded.IsChecked = (col == 2);
            this.ParamAreaCell12.chbIncluded.IsChecked = (col == 2);
            this.ParamAreaCell22.chbIncluded.IsChecked = (col == 2);
            this.ParamAreaCell32.chbIncluded.IsChecked = (col == 2);

            this.ParamAreaCell03.chbIncluded.IsChecked = (col == 3);
            this.ParamAreaCell13.chbIncluded.IsChecked = (col == 3);
            this.ParamAreaCell23.chbIncluded.IsChecked = (col == 3);
            this.ParamAreaCell33.chbIncluded.IsChecked = (col == 3);
        }

        /// <summary>
        /// Called when child-ParamArea has been changed.
        /// </summary>
        private void ParamAreaCell_Changed(object sender, EventArgs e)
        {
            // Param must be non-null here, so a control built without a parameter will throw once
            // any cell reports a change. This handler only sets the flag to true; the parameter
            // constructor is what sets it back to false.
            this.Param.HasChanged = true;
        }

        /// <summary>
        /// Child-ParamArea wanted to select a column.
        /// </summary>
        #region Cell Selection
        private void btnSelectColumn1_Click(object sender, RoutedEventArgs e)
        {
            // Column 1 means the cells whose second digit is 0. All four are checked and the other
            // twelve cleared, matching what ParamAreaCell_Selected does for a cell in column 0.
            this.ParamAreaCell00.chbIncluded.IsChecked = true;
            this.ParamAreaCell10.chbIncluded.IsChecked = true;
            this.ParamAreaCell20.chbIncluded.IsChecked = true;
            this.ParamAreaCell30.chbIncluded.IsChecked = true;

            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;

            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;

            this.ParamAreaCell03.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }
        /// <summary>
        /// Column 2 follows the same pattern: cells ending in 1 are checked and every other cell is
        /// cleared.
        /// </summary>
        private void btnSelectColumn2_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell30.chbIncluded.IsChecked = false;

            this.ParamAreaCell01.chbIncluded.IsChecked = true;
            this.ParamAreaCell11.chbIncluded.IsChecked = true;
            this.ParamAreaCell21.chbIncluded.IsChecked = true;
            this.ParamAreaCell31.chbIncluded.IsChecked = true;

            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;

            this.ParamAreaCell03.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }
        /// <summary>
        /// Column 3: cells ending in 2 are checked and the rest cleared.
        /// </summary>
        private void btnSelectColumn3_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell30.chbIncluded.IsChecked = false;

            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;

            this.ParamAreaCell02.chbIncluded.IsChecked = true;
            this.ParamAreaCell12.chbIncluded.IsChecked = true;
            this.ParamAreaCell22.chbIncluded.IsChecked = true;
            this.ParamAreaCell32.chbIncluded.IsChecked = true;

            this.ParamAreaCell03.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }
        /// <summary>
        /// Column 4: cells ending in 3 are checked. The button numbers count from 1, while the cell
        /// suffixes count from 0.
        /// </summary>
        private void btnSelectColumn4_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell30.chbIncluded.IsChecked = false;

            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;

            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;

            this.ParamAreaCell03.chbIncluded.IsChecked = true;
            this.ParamAreaCell13.chbIncluded.IsChecked = true;
            this.ParamAreaCell23.chbIncluded.IsChecked = true;
            this.ParamAreaCell33.chbIncluded.IsChecked = true;
        }
        #endregion

        /// <summary>
        /// SubComp wanted to select a row.
        /// </summary>
        #region Row Selection
        private void btnSelectRow1_Click(object sender, RoutedEventArgs e)
        {
            // Row 1 means the cells whose first digit is 0, ParamAreaCell00 to 03. Only those stay
            // checked, so a row click also clears any column chosen before.
            this.ParamAreaCell00.chbIncluded.IsChecked = true;
            this.ParamAreaCell01.chbIncluded.IsChecked = true;
            this.ParamAreaCell02.chbIncluded.IsChecked = true;
            this.ParamAreaCell03.chbIncluded.IsChecked = true;

            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;

            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;

            this.ParamAreaCell30.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }
        /// <summary>
        /// Row 2 checks cells 10 to 13 and clears all the others.
        /// </summary>
        private void btnSelectRow2_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell03.chbIncluded.IsChecked = false;

            this.ParamAreaCell10.chbIncluded.IsChecked = true;
            this.ParamAreaCell11.chbIncluded.IsChecked = true;
            this.ParamAreaCell12.chbIncluded.IsChecked = true;
            this.ParamAreaCell13.chbIncluded.IsChecked = true;

            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;

            this.ParamAreaCell30.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }
        /// <summary>
        /// Row 3 checks cells 20 to 23 and clears the rest.
        /// </summary>
        private void btnSelectRow3_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell03.chbIncluded.IsChecked = false;

            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;

            this.ParamAreaCell20.chbIncluded.IsChecked = true;
            this.ParamAreaCell21.chbIncluded.IsChecked = true;
            this.ParamAreaCell22.chbIncluded.IsChecked = true;
            this.ParamAreaCell23.chbIncluded.IsChecked = true;

            this.ParamAreaCell30.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }
        /// <summary>
        /// Row 4 checks cells 30 to 33. Unlike columns, rows have no cell event that selects them,
        /// only these buttons.
        /// </summary>
        private void btnSelectRow4_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell03.chbIncluded.IsChecked = false;

            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;

            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;

            this.ParamAreaCell30.chbIncluded.IsChecked = true;
            this.ParamAreaCell31.chbIncluded.IsChecked = true;
            this.ParamAreaCell32.chbIncluded.IsChecked = true;
            this.ParamAreaCell33.chbIncluded.IsChecked = true;
        }
        #endregion

        /// <summary>
        /// Checks all sixteen cells regardless of their previous state.
        /// </summary>
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = true;
            this.ParamAreaCell01.chbIncluded.IsChecked = true;
            this.ParamAreaCell02.chbIncluded.IsChecked = true;
            this.ParamAreaCell03.chbIncluded.IsChecked = true;
            this.ParamAreaCell10.chbIncluded.IsChecked = true;
            this.ParamAreaCell11.chbIncluded.IsChecked = true;
            this.ParamAreaCell12.chbIncluded.IsChecked = true;
            this.ParamAreaCell13.chbIncluded.IsChecked = true;
            this.ParamAreaCell20.chbIncluded.IsChecked = true;
            this.ParamAreaCell21.chbIncluded.IsChecked = true;
            this.ParamAreaCell22.chbIncluded.IsChecked = true;
            this.ParamAreaCell23.chbIncluded.IsChecked = true;
            this.ParamAreaCell30.chbIncluded.IsChecked = true;
            this.ParamAreaCell31.chbIncluded.IsChecked = true;
            this.ParamAreaCell32.chbIncluded.IsChecked = true;
            this.ParamAreaCell33.chbIncluded.IsChecked = true;
        }

        /// <summary>
        /// Clears all sixteen cells, leaving no row or column selected.
        /// </summary>
        private void btnDeselectAll_Click(object sender, RoutedEventArgs e)
        {
            this.ParamAreaCell00.chbIncluded.IsChecked = false;
            this.ParamAreaCell01.chbIncluded.IsChecked = false;
            this.ParamAreaCell02.chbIncluded.IsChecked = false;
            this.ParamAreaCell03.chbIncluded.IsChecked = false;
            this.ParamAreaCell10.chbIncluded.IsChecked = false;
            this.ParamAreaCell11.chbIncluded.IsChecked = false;
            this.ParamAreaCell12.chbIncluded.IsChecked = false;
            this.ParamAreaCell13.chbIncluded.IsChecked = false;
            this.ParamAreaCell20.chbIncluded.IsChecked = false;
            this.ParamAreaCell21.chbIncluded.IsChecked = false;
            this.ParamAreaCell22.chbIncluded.IsChecked = false;
            this.ParamAreaCell23.chbIncluded.IsChecked = false;
            this.ParamAreaCell30.chbIncluded.IsChecked = false;
            this.ParamAreaCell31.chbIncluded.IsChecked = false;
            this.ParamAreaCell32.chbIncluded.IsChecked = false;
            this.ParamAreaCell33.chbIncluded.IsChecked = false;
        }

        /// <summary>
        /// Extra-Gets the param of this subordinate.
        /// </summary>
        public RM_GameParam Param
        {
            // Returns null until a parameter has been given through the constructor or this
            // setter.
            get { return this.param; }
            // Replacing the parameter does not update lblTitle or borderMarker, which keep what
            // the constructor set. It also does not reset HasChanged.
            set { this.param = value; }
        }

        /// <summary>The file of the areas, beside the manager's tables.</summary>
        private static string GetFilePath()
        {
            // Path.Combine joins the folder and the file name, adding a separator only when
            // DataFolder does not already end with one.
            return System.IO.Path.Combine(RM_Config.DataFolder, "ParamArea.xml");
        }
    }
}
