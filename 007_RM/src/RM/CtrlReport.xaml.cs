/*
 * Fills a report view for one page of an RM_Report. Setting Report stores it and calls Load for
 * page 0. Load sets the banner id and shows the notes panel only on page 0. It then passes each
 * header and main-grid TextBlock whose text holds '#' to the report's Translate and empties the
 * rest. Finally it hides gallery images not flagged for the page and gives the visible ones a demo
 * source and a flipped, shrunken scale transform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RM
{
    public partial class CtrlReport : UserControl
    {
        /// <summary>
        /// Backing store for Report; Load works only on its own parameter, so calling Load directly
        /// leaves this field unchanged.
        /// </summary>
        private RM_Report report;

        public CtrlReport()
        {
            // Creates the XAML-named elements that Load reads, so it must run before any Load
            // call.
            this.InitializeComponent();
        }

        // The report shown, from its first page
        public RM_Report Report
        {
            get { return report; }
            // The field is set before Load runs, so the getter already returns the new report
            // while the view is being filled.
            set { report = value; Load(value, 0); }
        }

        // The text blocks under the element, in the grids and panels that hold them
        private static List<TextBlock> TextBlocks(DependencyObject parent)
        {
            var textBlocks = new List<TextBlock>();
            // Logical children can be plain content such as strings; those are skipped. A
            // TextBlock is collected but not searched further.
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
                if (child is TextBlock)
                    textBlocks.Add((TextBlock)child);
                else if (child is DependencyObject)
                    textBlocks.AddRange(TextBlocks((DependencyObject)child));
            return textBlocks;
        }
        /// <summary>
        /// Works on the given report and page index; the index selects both the notes panel state
        /// and each image's visibility flag.
        /// </summary>
        public void Load(RM_Report report, int pageIndex)
        {
            //ID TERAPIA
            if (report.HasMemberOrSubClassMemberWithTag("#TERAPIA#",
                RM_Report.ReportElementTags.DataDisplayed.ToString()))
            { mscuiPatientBanner.Id.Text = report.Patient.Id; }
            else
            { mscuiPatientBanner.Id.Text = string.Empty; }

            //noGallery
            if (pageIndex == 0)
            { spNotes.Visibility = System.Windows.Visibility.Visible; }
            else
            { spNotes.Visibility = System.Windows.Visibility.Collapsed; }

            //texts
            foreach (var item1 in TextBlocks(gridH0).Concat(TextBlocks(gridMainContent)))
            {
                // Text holding '#' goes to Translate, so "Score: #X#" is translated while plain
                // "Score" becomes empty.
                if (item1 is TextBlock)
                    if ((item1 as TextBlock).Text.Contains("#"))
                        report.Translate((item1 as TextBlock), true);
                    //temporary to clean the report from foreign characters
                    else
                        (item1 as TextBlock).Text = string.Empty;
            }
            // Custom reports hide the game name.
            if (report.Type == RM_Report.ReportType.CustomReport)
                tbGameName.Visibility = Visibility.Collapsed;

            //images
            foreach (var item2 in gridDemo.Children)
            {
                //Controlla la visibilità dell’immagine
                if (item2 is Image)
                    if (!(((item2 as Image).Tag as List<object>)[1] as bool[])[pageIndex])
                        (item2 as Image).Visibility = Visibility.Collapsed;
                // The Tag holds a list whose second item is a bool array indexed by page; flags
                // {true, false} with pageIndex 1 collapse the image. Nothing here sets an image
                // back to Visible, so a hidden image stays hidden on later loads.
                if (item2 is Image && (item2 as Image).Visibility == Visibility.Visible)
                {
                    if ((item2 as Image).Source == null)
                    {
                        // The demo source comes from the first process of the first level of the
                        // loaded game, after CheckQuality.
                        report.LoadBiofeedbackGames();
                        if ((item2 as Image).HasMemberOfClassEnumType("TargetBar"))
                            (item2 as Image).Source = (report.Game.Levels[0].IterationProcesses[0].TargetBar.CheckQuality()).SourceDemo;
                        else if ((item2 as Image).HasMemberOfClassEnumType("Cooldown"))
                            (item2 as Image).Source = report.Game.Levels[0].IterationProcesses[0].Cooldown.CheckQuality().SourceDemo;
                        // The source stays null when neither check matches, and then no transform
                        // is set.
                        if ((item2 as Image).Source != null)
                        {
                            // A negative ScaleY flips the image upside down about its centre; for
                            // a 200x100 source the centre is (100,50). Cooldown images keep 85% of
                            // their size and others 60%.
                            if ((item2 as Image).HasMemberOfClassEnumType("Cooldown"))
                                ((item2 as Image).Source as TransformedBitmap).Transform = new ScaleTransform()
                                {
                                    ScaleX = +0.85,
                                    ScaleY = -0.85,
                                    CenterX = (item2 as Image).Source.Width / 2,
                                    CenterY = (item2 as Image).Source.Height / 2
                                };
                            else
                                ((item2 as Image).Source as TransformedBitmap).Transform = new ScaleTransform()
                                {
                                    ScaleX = +0.6,
                                    ScaleY = -0.6,
                                    CenterX = (item2 as Image).Source.Width / 2,
                                    CenterY = (item2 as Image).Source.Height / 2
                                };
                        }
                    }
                    else if (((item2 as Image).Source as TransformedBitmap).Transform == null)
                    {
                        // An image that already has a source gets a transform only if it has none,
                        // so an existing transform is kept.
                        if ((item2 as Image).HasMemberOfClassEnumType("Cooldown"))
                            ((item2 as Image).Source as TransformedBitmap).Transform = new ScaleTransform()
                            {
                                ScaleX = +0.85,
                                ScaleY = -0.85,
                                CenterX = (item2 as Image).Source.Width / 2,
                                CenterY = (item2 as Image).Source.Height / 2
                            };
                        else
                            ((item2 as Image).Source as TransformedBitmap).Transform = new ScaleTransform()
                            {
                                ScaleX = +0.6,
                                ScaleY = -0.6,
                                CenterX = (item2 as Image).Source.Width / 2,
                                CenterY = (item2 as Image).Source.Height / 2
                            };
                    }
                }
            }
        }
    }
}
