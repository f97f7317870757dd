namespace RM
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using GarvoRio_Manager;

    #region doc
    /// <summary>
    /// <see cref="RM.CtrlBiofeedbackGameUseLegend"/> is used to display
    /// the legend boxes of a single BiofeedbackGameUse.
    /// </summary>
    #endregion
    public partial class CtrlBiofeedbackGameUseLegend : UserControl
    {
        #region Fields

        private static int _boxCount = 15;

        private int _index;

        private Color[] _colors;

        #endregion

        #region Constructors

        #region doc
        /// <summary>
        /// Constructors this instance
        /// </summary>
        #endregion
        public CtrlBiofeedbackGameUseLegend()
        {
			WPF.JumpStart();

            Debug.WriteLine("GARMEREL.CtrlBiofeedbackGameUseLegend()");

            // This must run before DisplayBiofeedbackLevel, which adds rows and children to
            // LayoutRoot.
            this.InitializeComponent();
        }
        #endregion

        #region Properties

        #region BiofeedbackGameUse

        #region doc
        /// <summary>
        /// Gets or sets the BiofeedbackGameUse property.
        /// </summary>
        #endregion
        public RM_BiofeedbackGameUse BiofeedbackGameUse
        {
            #region get
            get;
            #endregion

            #region set
            set;
            #endregion
        }
        #endregion

        #endregion

        #region Methods

        #region Private Methods

        #region doc
        /// <summary>
        /// Displays the biofeedback level boxes
        /// </summary>
        /// <param name="level">A Biofeedback level</param>
        #endregion
        internal void DisplayBiofeedbackLevel(RM_BiofeedbackLevel level)
        {
            RM_BiofeedbackElement[] levels = null;
				
			// With no elements the legend stays empty. Otherwise only the elements whose level
			// equals the given level are drawn.
			if (this.BiofeedbackGameUse.BiofeedbackElements != null) 
			{
				levels = this.BiofeedbackGameUse.BiofeedbackElements.Where(item => item.BiofeedbackLevel.Equals(level)).ToArray();
			}

            if (levels != null)
            {
                // Elements are laid out ten per row. For example, 23 elements give rows 0, 1 and 2
                // holding 10, 10 and 3 boxes.
                for (int i = 0; i < levels.Count(); i = i + 10)
                {
                    // Each chunk of ten adds one star-sized row, so all rows share the available
                    // height equally.
                    RowDefinition row = new RowDefinition();
                    row.Height = new System.Windows.GridLength(1.0, GridUnitType.Star);
                    this.LayoutRoot.RowDefinitions.Add(row);
                    var arr = levels.Skip(i).Take(10).ToArray();
                    
                    for (int j = 0; j < arr.Length; j++)
                    {
                        // Here j is 0 to 9, which stays within the ten-entry palette of
                        // CreateRectangle.
                        Rectangle r = this.CreateRectangle(j);
                        r.SetValue(Grid.ColumnProperty, j);
                        // Integer division maps the chunk start to its row, so i = 20 goes to row
                        // 2.
                        r.SetValue(Grid.RowProperty, i / 10);

                        RM_BiofeedbackElement biofeedbackElement = arr.ElementAt(j);

                        // If uses scoring transparency add info about distribution % of users by band and where the current use stands.
                        if (biofeedbackElement.BiofeedbackLevel.ScoreTransparency)
                        {
                            // Tool tip will show info about the % of users in each participation bands
                            // AND the band that this use qualifies for.
                            StringBuilder transparencyInfo = new StringBuilder();

                            // The denominator is the sum over every element of the game use's own
                            // level, not only the filtered elements. A zero sum is handled before
                            // any division.
                            decimal modelTotal = BiofeedbackGameUse.BiofeedbackLevel.BiofeedbackElements.Sum(item => item.NumBiofeedbackElementUses);

                            if (modelTotal == 0) 
                            {
                                transparencyInfo.Append("There are no therapy sessions in the database for the current user.  Please test your session setup.  No scoring will occur until you have a session defined.");
                            }
                            else
                            {
                                // This is the share of all uses in the bands below this one, and
                                // the share in the bands above it. With band counts 2, 3 and 5, the
                                // total is 10, and the band with 3 uses gives 20 below and 50 above.
                                decimal percentForBand = ((decimal)levels.Take(i + j).Sum(item => item.NumBiofeedbackElementUses) / modelTotal) * 100;
                                decimal percentAbove = ((decimal)levels.Skip(i + j + 1).Sum(item => item.NumBiofeedbackElementUses) / modelTotal) * 100;

                                // The values are rounded to two places, so 33.333 shows as 33.33.
                                decimal roundedPercent = Math.Round(percentForBand, 2);

                                if (biofeedbackElement.NumBiofeedbackElementUses == 0) 
                                {
                                    transparencyInfo.Append("I will put you here by default until you have played the first game with this format");
                                }
                                else 
                                {
                                    // i + j + 1 is the one-based position across all rows. For
                                    // example, row 1 (i = 10), column 2 gives bucket 13.
                                    transparencyInfo.Append("I put you in the # " + (i + j + 1).ToString() + " participation bucket. " + (i + j + 1).ToString() + " participation means that " + roundedPercent.ToString() + "% of your peers did less than you in " + ShortenText(BiofeedbackGameUse.BiofeedbackLevel.Name) + " and " + Math.Round(percentAbove, 2).ToString() + "% did more than you.");
                                }
                            }

							// A tooltip is set only when the element's level has score
							// transparency. Otherwise the box has none.
							r.ToolTip = transparencyInfo.ToString();
                        }

                        this.LayoutRoot.Children.Add(r);
                    }
                }
            }
        }

        /// <summary>
        /// The text cut to 30 characters at most, for a tooltip.
        /// </summary>
        private static string ShortenText(string text)
        {
            return text == null || text.Length <= 30 ? text : text.Substring(0, 27) + "...";
        }

        #region doc
         /// <summary>
         /// Creates the rectangle.
         /// </summary>
         /// <param name="index">Index.</param>
        #endregion
        private Rectangle CreateRectangle(int index)
        {
            // The fill and the stroke use the same color, so the border does not show as a
            // separate line.
            SolidColorBrush brush = new SolidColorBrush();

            Color[] colors = {
                Color.FromArgb(0xFF, 0x20, 0xa6, 0x4f),
                Color.FromArgb(0xFF, 0x19, 0x8f, 0x3c),
                Color.FromArgb(0xFF, 0x0c, 0x7a, 0x2f),
                Color.FromArgb(0xFF, 0x00, 0x6c, 0x2b),
                Color.FromArgb(0xff, 0x24, 0x75, 0x9c),
                Color.FromArgb(0xff, 0x2b, 0x87, 0xb5),
                Color.FromArgb(0xff, 0xf9, 0x9c, 0x1c),
                Color.FromArgb(0xff, 0xf9, 0x89, 0x1c),
                Color.FromArgb(0xff, 0xff, 0x88, 0x00),
                Color.FromArgb(0xff, 0x8C, 0x1F, 0x55),
            };

            // The index must be 0 to 9, because any higher value throws IndexOutOfRangeException.
            brush.Color = colors[index];

            Rectangle rectangle = new Rectangle();
            rectangle.Height = 50;
            rectangle.Stroke = new SolidColorBrush(colors[index]);
            rectangle.StrokeThickness = 1.0;
            rectangle.Fill = brush;
			rectangle.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
			rectangle.VerticalAlignment = System.Windows.VerticalAlignment.Top;

            return rectangle;
        }
        #endregion

        #endregion
    }
}
