using System.Windows;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlGameLevel.xaml.
    /// </summary>
    public partial class CtrlGameLevel : UserControl
    {
        private RM_Game game;

        /// <summary>
        /// Creates the storyboard selection controlls of level.
        /// </summary>
        public CtrlGameLevel()
        {
            // The parameterless constructor leaves game null and offers no level.
            InitializeComponent();
        }

        /// <summary>
        /// Creates the storyboard selection controlls of level.
        /// </summary>
        public CtrlGameLevel(RM_Game givenGame)
        {
            InitializeComponent();

            this.game = givenGame;
            for (int level = 1; level <= game.Levels; level++)
                cmbLevel.Items.Add(new RM_EffectiveLevel { Id = level });
            cmbLevel.SelectedIndex = game.Level - 1;
        }

        /// <summary>
        /// Handles the SelectionChanged event of the cmbLevel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cmbLevel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            App.SelectedEffectiveLevel = (RM_EffectiveLevel)cmbLevel.SelectedItem;
            if (game != null && App.SelectedEffectiveLevel != null)
                game.Level = App.SelectedEffectiveLevel.Id;
        }

        /// <summary>
        /// Handles the Click event of the btnSearchExercise control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSearchExercise_Click(object sender, RoutedEventArgs e)
        {
            // Each click opens a new window with Show, which does not block. Repeated clicks
            // therefore leave several search windows open side by side.
            SiM.SearchExerciseInBaseCatalog sEiBC = new SiM.SearchExerciseInBaseCatalog();
            sEiBC.Show();
        }
    }
}
