/*
 * Header for one game, fixed at construction: it shows the name, labels and styles the add button
 * according to the game's training state, hides the button for vendor "WII", and shows positioning
 * info when a guide-line distance is set. A click on the button or on the border raises
 * EventAddGameRequest with this control as sender. The control never re-reads the game, so
 * CtrlGameDetails builds a new instance on every Load.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlGameGlobal.xaml
    /// </summary>

    public partial class CtrlGameGlobal : UserControl
    {

        public event EventHandler EventAddGameRequest;

        #region declarations
        RM_Game game;
        #endregion declarations

        public RM_Game Game 
        {
            get { return game; }
            set { game = value; }
        }


        public CtrlGameGlobal(RM_Game game)
        {
            this.InitializeComponent();


            this.game = game;

            lblGameName.Content = game.Name;


            // In a training, the button reads "RemoveFrom7x7+" in normal dark orange when
            // isFromNevergetsDeactivated is set, and "AddTo7x7+" in bold white otherwise. Outside
            // a training it reads "AddToTraining" and keeps its default foreground.
            if (game.isInTraining)
            {
                btnAddPlusGameToTraining.Content = game.isFromNevergetsDeactivated ? RM.Util.Rm("RemoveFrom7x7+") : RM.Util.Rm("AddTo7x7+");
                btnAddPlusGameToTraining.FontWeight = game.isFromNevergetsDeactivated ? FontWeights.Normal : FontWeights.Bold;
                btnAddPlusGameToTraining.Foreground = game.isFromNevergetsDeactivated ? new SolidColorBrush(Colors.DarkOrange) : new SolidColorBrush(Colors.White);
            }
            else
            {
                btnAddPlusGameToTraining.Content = RM.Util.Rm("AddToTraining");
                btnAddPlusGameToTraining.FontWeight = FontWeights.Normal;
            }



            // Upper-casing first makes "Wii" and "wii" match as well.
            if (game.vendor.ToUpper().CompareTo("WII") == 0)
            {
                btnAddPlusGameToTraining.Visibility = Visibility.Hidden;
            }
            else 
            {
                btnAddPlusGameToTraining.Visibility = Visibility.Visible;
            }



            if (game.PositioningGuideLineDistance > 0)
            {
                gridWiiPlatformInfo.Visibility = Visibility.Visible;
                // Same split as the details view: a distance of 254 passes 2 and 54 as arguments
                // to the resource text.
                tbDescriptionDesc.Text = RM.Util.Rm("positioningInfoDistanceNumber", ((int)(game.PositioningGuideLineDistance / 100)), ((int)(game.PositioningGuideLineDistance % 100)));
            }
        }

        private void btnAddPlusGameToTraining_Click(object sender, RoutedEventArgs e)
        {
            // Fire event:
            if (EventAddGameRequest!=null)
                EventAddGameRequest(this, new EventArgs());
        }

        /// <summary>
        /// Clicking the border raises the same request as the button, with this control as sender.
        /// </summary>
        private void Border_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (EventAddGameRequest != null)
                EventAddGameRequest(this, new EventArgs());
        }
    }
}
