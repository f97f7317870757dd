/*
 * Lets the user pick one of three oarsman motion modes for a game. When the control is selected,
 * the radio buttons are set to match the game's OarsmanMode, and each button click writes its mode
 * straight back to the game object.
 */
using Ipc;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlGameLevelOarsman.xaml
    /// </summary>
    public partial class CtrlGameLevelOarsman : UserControl
    {
        /// <summary>
        /// Null when the parameterless constructor is used; every handler below reads it, so they
        /// need the other constructor.
        /// </summary>
        RM_Game game;

        public CtrlGameLevelOarsman()
        {
            this.InitializeComponent();
        }

        public CtrlGameLevelOarsman(RM_Game givenGame)
        {
            this.InitializeComponent();

            // setting the game
            this.game = givenGame;

            this.lblTitle.Content = this.game.Name;

        }

        private void OnSelected(object sender, RoutedEventArgs e)
        {
            // Clearing all three first means a mode outside the three cases leaves no button
            // checked rather than a stale one.
            this.rbMotionMode1.IsChecked = false;
            this.rbMotionMode2.IsChecked = false;
            this.rbMotionMode3.IsChecked = false;

            switch (this.game.OarsmanMode)
            {
                case oarsmanMode.faceOar:
                    this.rbMotionMode1.IsChecked = true;
                    break;

                case oarsmanMode.faceTranslations:
                    this.rbMotionMode2.IsChecked = true;
                    break;

                case oarsmanMode.allBonesJoint:
                    this.rbMotionMode3.IsChecked = true;
                    break;
            }
        }

        /// <summary>
        /// Only writes the game; the buttons are re-synced from OarsmanMode on the next OnSelected.
        /// </summary>
        private void RbMotionMode1_Clicked(object sender, RoutedEventArgs e)
        {
            // change oarsman mode
            this.game.OarsmanMode = oarsmanMode.faceOar;
        }

        private void RbMotionMode2_Clicked(object sender, RoutedEventArgs e)
        {
            // change oarsman mode
            this.game.OarsmanMode = oarsmanMode.faceTranslations;
        }

        private void RbMotionMode3_Clicked(object sender, RoutedEventArgs e)
        {
            // change oarsman mode
            this.game.OarsmanMode = oarsmanMode.allBonesJoint;
        }
    }
}
