/*
 * Shows the details of one game and keeps them editable only while a game is loaded and no
 * training runs. Load fills the notes, title, description, logo, screenshot, a new CtrlGameGlobal
 * header and one editor per parameter, then ENABLED lays a blocker and an info label over the view
 * when editing is not allowed. The constructor subscribes to the view model's training-state
 * change so the blocker follows the training at any time. Clicking the title, logo or screenshot
 * hands the matching image path to Process.Start. The commit button writes the parameter editors'
 * values into App.Settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Interop;
using System.Diagnostics;
using System.Security.Principal;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Kinect;
using RM.ViewModel;
using System.Windows.Threading;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlGameDetails.xaml
    /// </summary>
    public partial class CtrlGameDetails : UserControl
    {



        #region declarations
        RM_Game game;
        #endregion declarations

        /// <summary>Raised by the game's CtrlGameGlobal (the sender, whose Game is the game) to add it to the training.</summary>
        public event EventHandler EventAddGameRequest;

        public CtrlGameDetails()
        {
            this.InitializeComponent();

            // A running training blocks the details.
            App.ParentViewModel.TraningStateChanged += new GalaSoft.MvvmLight.Command.RelayCommand<bool>(( state ) =>
            {
                // Reads the field at the moment the state changes, so it reflects whichever game
                // was last loaded or set through Game.
                this.ENABLED(!state && game != null);
            });

            // Although the handler is on the title label, it opens the game picture, not a
            // title-related file; nothing happens if the path is null or the file does not exist.
            lblGameTitle.MouseUp += (sender, e) => 
            {
                if (game != null)
                {
                    if (game.FilenameImageGamePic != null)
                    {
                        if (File.Exists(game.FilenameImageGamePic))
                        {
                            Process proc = new Process();
                            proc.StartInfo.FileName = game.FilenameImageGamePic;
                            proc.Start();
                        }
                    }
                }
            };

            imgGameLogo.MouseUp += (sender, e) =>
            {
                if (game != null)
                {
                    if (game.FilenameImageGameLogo != null)
                    {
                        if (File.Exists(game.FilenameImageGameLogo))
                        {
                            Process proc = new Process();
                            proc.StartInfo.FileName = game.FilenameImageGameLogo;
                            proc.Start();
                        }
                    }
                }
            };

            imgGameScreenshot.MouseUp += (sender, e) =>
            {
                if (game != null)
                {
                    if (game.FilenameImageScreenshot != null)
                    {
                        if (File.Exists(game.FilenameImageScreenshot))
                        {
                            Process proc = new Process();
                            proc.StartInfo.FileName = game.FilenameImageScreenshot;
                            proc.Start();
                        }
                    }
                }
            };
        }



        #region EyeCatching
        public void EyeCatching()
        {
            ctrlNotesGame.EyeCatching();
        }
        #endregion EyeCatching


        #region Load
        public void Load(RM_Game game, bool trainingRunning)
        {
            // Must be assigned before ENABLED runs, because ENABLED picks its label text from this
            // field.
            this.game = game;


            // Set Notes content
            ctrlNotesGame.Load(game);
            ENABLED(!trainingRunning && game != null);


            // Hidden and reset to the first tab up front, so a null game leaves an empty, hidden
            // grid.
            gridMain.Visibility = Visibility.Hidden;
            tabControlGameDetails.SelectedIndex = 0;


            if (game != null)
            {

                gridMain.Visibility = Visibility.Visible;


                // Set Game Title, Description, Logo

                lblGameTitle.Content = game.Name;

                tbDescriptionDesc.Text = game.Description;

                // A fresh header is built on every load and the old one is cleared out; its add
                // request is forwarded with the header itself as sender.
                CtrlGameGlobal gameGlobal = new CtrlGameGlobal(game);
                gameGlobal.EventAddGameRequest += (sender, e) => { if (EventAddGameRequest != null) EventAddGameRequest(sender, e); };
                panelGameGlobal.Children.Clear();
                panelGameGlobal.Children.Add(gameGlobal);

                // Parameters: the level, then an editor for each parameter of the game
                wrapPanelParameters.Children.Clear();
                // The level editor comes first, then one editor per entry in game.Params;
                // btnCommitParameters_Click walks these same children.
                wrapPanelParameters.Children.Add(new CtrlGameLevel(game));
                foreach (RM_GameParam param in game.Params)
                    wrapPanelParameters.Children.Add(ParamFactory.Create(param));

                // Without a logo path, blank-background.png from the default images folder is
                // shown instead.
                if (game.FilenameImageGameLogo != null)
                    imgGameLogo.Source = (new ImageSourceConverter()).ConvertFrom(game.FilenameImageGameLogo) as ImageSource;
                else
                    imgGameLogo.Source = (new ImageSourceConverter()).ConvertFrom(RM.Util.fullFileName(RM.Util.PathlocationDefaultimages, "blank-background.png")) as ImageSource;



                // Set Screenshot
                lblPositioningInfo.Visibility = Visibility.Hidden;

                // The positioning label is only shown when a screenshot exists and the guide-line
                // distance is positive.
                if (game.FilenameImageScreenshot == null)
                {
                    imgGameScreenshot.Source = null;
                }
                else
                {
                    imgGameScreenshot.Source = (new ImageSourceConverter()).ConvertFrom(game.FilenameImageScreenshot) as ImageSource;

                    if (game.PositioningGuideLineDistance > 0)
                    {
                        // The distance is split into whole hundreds and the remainder, e.g. 254
                        // becomes 2 and 54, which fill the placeholders of the
                        // "positioningInfoDistance" resource text.
                        lblPositioningInfo.Content = String.Format(Util.Rm("positioningInfoDistance"), (int)(game.PositioningGuideLineDistance / 100), (int)(game.PositioningGuideLineDistance % 100));
                        lblPositioningInfo.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        #endregion Load


        #region Events
        /// <summary>
        /// When enabled, the blocker and label are hidden. Otherwise they are shown, and the label
        /// asks the user to select a game if none is loaded, or says that modification is not
        /// possible.
        /// </summary>
        private void ENABLED(bool enabled)
        {
            blocker.Visibility = enabled ? Visibility.Hidden : Visibility.Visible;
            lblSelectGameInfo.Visibility = enabled ? Visibility.Hidden : Visibility.Visible;
            lblSelectGameInfo.Content = game == null ? Util.Rm("selectGamesInfo", "application") : Util.Rm("gameinfoModifyNotPossible");
        }

        /// <summary>
        /// Each TextBox, ComboBox and CheckBox in the parameter panel is stored under "PR.Game_"
        /// plus the game id plus ".param_" plus the control's Tag, so every such control needs a
        /// Tag; a parameter editor's Tag is its parameter, which stores itself the same way.
        /// </summary>
        private void btnCommitParameters_Click(object sender, RoutedEventArgs e)
        {
            if (game != null)
            {
                // The type checks are independent, so an element can be both stored as a box value
                // and committed as a parameter.
                foreach (FrameworkElement element in wrapPanelParameters.Children)
                {
                    if (element is TextBox)
                        App.Settings.setProperty("PR.Game_" + game.gameID + ".param_" + ((TextBox)element).Tag.ToString(), ((TextBox)element).Text);

                    if (element is ComboBox)
                        App.Settings.setProperty("PR.Game_" + game.gameID + ".param_" + ((ComboBox)element).Tag.ToString(), ((ComboBox)element).SelectedValue.ToString());

                    if (element is CheckBox)
                        App.Settings.setProperty("PR.Game_" + game.gameID + ".param_" + ((CheckBox)element).Tag.ToString(), ((CheckBox)element).IsChecked.ToString());

                    if (element.Tag is RM_GameParam)
                        ((RM_GameParam)element.Tag).Commit();
                }
            }
        }

        private void OnCommunicationStatusChanged(object sender, EventArgs e)
        {
        }

        private void OnConnectRequest(object sender, EventArgs e)
        {
        }

        private void OnSendParametersRequest(object sender, EventArgs e)
        {
        }
        #endregion Events




        #region temporary methods
        /// <summary>
        /// Setting this only replaces the field; the displayed content changes only through Load.
        /// </summary>
        public RM_Game Game
        {
            get { return game; }
            set { game = value; }
        }
        #endregion
    }
}
