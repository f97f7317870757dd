/*
 * Builds a WPF legend with one coloured swatch and description for each technique of a biofeedback
 * game, and adds a pressure block when the left and right pressures match. The game comes from the
 * constructor or the GameBiofeedback property. It is read when the control's Loaded handler calls
 * LoadChartLegend. LoadChartLegend first empties panelChartLegend and fills the colour table. It
 * then adds at most eight technique entries, each built by CreateItemLegend, with the swatch from
 * GetRectangle. The pressure block is appended last, only when both pressures exist and their
 * descriptions are equal ignoring case.
 */
using RM;
using RM.StringCultureInformation;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace RM
{
    public partial class ChartLegend : UserControl
    {
        #region "Private attributes"

        /// <summary>
        /// Game whose techniques and pressures are shown, set by the constructor or the property
        /// and read by LoadChartLegend.
        /// </summary>
        private RM_BiofeedbackGame _gameBiofeedback;
        private int _count;
        /// <summary>
        /// Swatch colours, indexed by a technique's position, so entry k always gets colour k;
        /// assigned in LoadChartLegend, which must run before GetRectangle reads it.
        /// </summary>
        private Color[] _colors;

        #endregion

        #region "Public attributes"

        public RM_BiofeedbackGame GameBiofeedback
        {
            get { return _gameBiofeedback; }
            set { _gameBiofeedback = value; }
        }

        #endregion

        public ChartLegend()
        {
            InitializeComponent();
        }

        // The legend of the model's techniques
        public ChartLegend(RM_BiofeedbackGame gameBiofeedback) : this()
        {
            this.GameBiofeedback = gameBiofeedback;
        }

        /// <summary>
        /// Only the argument is checked for null and for having Techniques, but the entries are
        /// read from GameBiofeedback, so that property must hold the game to draw.
        /// </summary>
        internal void LoadChartLegend(RM_BiofeedbackGame biofeedbackGame)
        {
            if (biofeedbackGame != null
                && biofeedbackGame.Techniques != null)
            {
                // Removes the entries of any earlier call, so reloading rebuilds the legend
                // instead of appending duplicates.
                while (panelChartLegend.Children.Count > 0)
                    panelChartLegend.Children.RemoveAt(0);

                _colors = new Color[45] {
                    Color.FromRgb(178, 68, 53), Color.FromRgb(203, 148, 57), Color.FromRgb(237, 215, 82), Color.FromRgb(70, 150, 59), Color.FromRgb(81, 167, 99), 
                    Color.FromRgb(104, 184, 171), Color.FromRgb(87, 177, 227), Color.FromRgb(54, 98, 167), Color.FromRgb(16, 60, 146), Color.FromRgb(59, 88, 156), 
                    Color.FromRgb(47, 67, 140), Color.FromRgb(73, 59, 115), Color.FromRgb(119, 132, 196), Color.FromRgb(143, 132, 201), Color.FromRgb(155, 143, 213), 
                    Color.FromRgb(172, 168, 221), Color.FromRgb(197, 182, 226), Color.FromRgb(195, 181, 223), Color.FromRgb(148, 140, 186), Color.FromRgb(99, 97, 111), 
                    Color.FromRgb(138, 49, 149), Color.FromRgb(154, 73, 150), Color.FromRgb(177, 93, 158), Color.FromRgb(199, 126, 182), Color.FromRgb(212, 141, 176), 
                    Color.FromRgb(214, 130, 171), Color.FromRgb(171, 165, 157), Color.FromRgb(59, 149, 55), Color.FromRgb(108, 138, 86), Color.FromRgb(140, 147, 196), 
                    Color.FromRgb(150, 154, 232), Color.FromRgb(194, 143, 189),  Color.FromRgb(48, 71, 31), Color.FromRgb(64, 69, 33), Color.FromRgb(100, 53, 24),  
                    Color.FromRgb(254, 196, 174), Color.FromRgb(117, 21, 187), Color.FromRgb(136, 72, 120), Color.FromRgb(128, 61, 159), Color.FromRgb(189, 166, 179), 
                    Color.FromRgb(225, 142, 185), Color.FromRgb(230, 145, 167), Color.FromRgb(207, 151, 156), Color.FromRgb(179, 113, 106), Color.FromRgb(199, 155, 112)
                    };

                // Pressure block: a heading label above one horizontal row holding the left and
                // right pressure items.
                System.Windows.Controls.StackPanel spNetPressure = new System.Windows.Controls.StackPanel();
                spNetPressure.VerticalAlignment = VerticalAlignment.Center;
                spNetPressure.HorizontalAlignment = HorizontalAlignment.Left;
                spNetPressure.Orientation = Orientation.Vertical;

                System.Windows.Controls.StackPanel spRowNP1 = new System.Windows.Controls.StackPanel();
                spRowNP1.VerticalAlignment = VerticalAlignment.Center;
                spRowNP1.Orientation = Orientation.Horizontal;

                // Left pressure swatch: white with a black outline, so it stays visible next to
                // the solid black right swatch.
                System.Windows.Shapes.Rectangle rectNP1 = new System.Windows.Shapes.Rectangle();
                rectNP1.Margin = new Thickness(2, 4, 2, 4);
                rectNP1.Fill = new System.Windows.Media.SolidColorBrush(Colors.White);
                rectNP1.Stroke = new System.Windows.Media.SolidColorBrush(Colors.Black);
                rectNP1.Width = 14;
                rectNP1.Height = 8;

                Label lbNP1 = new Label();
                lbNP1.Padding = new Thickness() { Left = 6 };
                // The label shows the PressureLeft object itself as its content.
                lbNP1.Content = this.GameBiofeedback.PressureLeft;

                spRowNP1.Children.Add(rectNP1);
                spRowNP1.Children.Add(lbNP1);

                System.Windows.Controls.StackPanel spRowNP2 = new System.Windows.Controls.StackPanel();
                spRowNP2.VerticalAlignment = VerticalAlignment.Center;
                spRowNP2.Orientation = Orientation.Horizontal;

                System.Windows.Shapes.Rectangle rectNP2 = new System.Windows.Shapes.Rectangle();
                rectNP2.Margin = new Thickness(2, 4, 2, 4);
                rectNP2.Fill = new System.Windows.Media.SolidColorBrush(Colors.Black);
                rectNP2.Width = 14;
                rectNP2.Height = 8;

                Label lbNP2 = new Label();
                lbNP2.Padding = new Thickness() { Left = 6 };
                lbNP2.Content = this.GameBiofeedback.PressureRight;

                spRowNP2.Children.Add(rectNP2);
                spRowNP2.Children.Add(lbNP2);

                System.Windows.Controls.StackPanel spHorNP1 = new System.Windows.Controls.StackPanel();
                spHorNP1.VerticalAlignment = VerticalAlignment.Center;
                spHorNP1.Orientation = Orientation.Horizontal;

                spHorNP1.Children.Add(spRowNP1);
                spHorNP1.Children.Add(spRowNP2);

                Label lbNP = new Label();
                lbNP.Padding = new Thickness() { Top = 8, Bottom = 0, Left = 2, Right = 8 };
                lbNP.Content = LocalizedStrings.GetString(Resource.NamePressures);

                spNetPressure.Children.Add(lbNP);
                spNetPressure.Children.Add(spHorNP1);

                System.Windows.Controls.StackPanel spRow1 = new System.Windows.Controls.StackPanel();
                spRow1.VerticalAlignment = VerticalAlignment.Center;
                spRow1.Orientation = Orientation.Horizontal;

                // k counts the entries added and is also the colour index; with j capped at 8,
                // min(Count, 8) entries appear. For example, 3 techniques give entries 0 to 2, and
                // 12 techniques give only the first 8.
                int k = 0;
                for (int j = 0; j < 8; j++)
                {
                    if (GameBiofeedback.Techniques.Count > k)
                    {
                        panelChartLegend.Children.Add(CreateItemLegend(k, GameBiofeedback.Techniques[k++].Description));
                    }
                }

                // The pressure block is shown only when both pressures exist and their
                // descriptions match ignoring case. "Net" and "NET" match, while a null pressure
                // or different text leaves the block out.
                if (spNetPressure != null &&
                    this.GameBiofeedback != null &&
                    this.GameBiofeedback.PressureLeft != null &&
                    this.GameBiofeedback.PressureRight != null &&
                    string.Compare(this.GameBiofeedback.PressureLeft.Description, this.GameBiofeedback.PressureRight.Description, true) == 0)
                {
                    panelChartLegend.Children.Add(spNetPressure);
                }

                spRow1.UpdateLayout();
            }
        }

        #region "Private methods"

        /// <summary>
        /// Builds the 14 by 8 swatch for an entry. A position inside the colour table takes its
        /// colour from there, otherwise File.Load_Color() supplies it. With at most eight entries,
        /// positions stay below the table's 45 colours.
        /// </summary>
        private Rectangle GetRectangle(int index)
        {
            System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
            rect.Margin = new Thickness(2, 4, 2, 4);

            Color c = default(Color);

            if (_colors.Length > index)
                c = _colors[index];
            else
                c = File.Load_Color();

            rect.Fill = new System.Windows.Media.SolidColorBrush(c);
            rect.Width = 14;
            rect.Height = 8;
            return rect;
        }

        /// <summary>
        /// One legend entry: a vertical panel holding one horizontal row of swatch then
        /// description, aligned top-left.
        /// </summary>
        private StackPanel CreateItemLegend(int position, string legend)
        {
            StackPanel panelChartLegendItem = new StackPanel();
            panelChartLegendItem.Orientation = Orientation.Vertical;
            panelChartLegendItem.VerticalAlignment = VerticalAlignment.Top;
            panelChartLegendItem.HorizontalAlignment = HorizontalAlignment.Left;

            StackPanel panelRow1 = new StackPanel();
            panelRow1.VerticalAlignment = VerticalAlignment.Center;
            panelRow1.Orientation = Orientation.Horizontal;

            Rectangle rect = GetRectangle(position);

            // MaxWidth 106 with WrapWithOverflow makes a long description wrap onto more lines
            // instead of widening the entry.
            TextBlock itemLegend = new TextBlock()
            {
                Margin = new Thickness(4, 0, 2, 2),
                MaxWidth = 106,
                TextWrapping = TextWrapping.WrapWithOverflow,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Text = legend
            };

            panelRow1.Children.Add(rect);
            panelRow1.Children.Add(itemLegend);

            panelChartLegendItem.Children.Add(panelRow1);

            return panelChartLegendItem;
        }
        #endregion


        /// <summary>
        /// Rebuilds the legend from GameBiofeedback each time the control loads. A null game or
        /// null Techniques leaves the panel unchanged.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadChartLegend(GameBiofeedback);
        }

    }
}
