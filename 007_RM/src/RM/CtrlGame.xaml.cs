/*
 * A list row that shows one game's name, type and file path, and lets the user launch, remove,
 * hide or reorder it. Load or the Game setter must supply the RM_Game before ShowArrows or any
 * handler runs, since they all read it. ShowArrows reads the games directory from a config file in
 * isolated storage and shows each move arrow only when the neighbouring game folder exists. The
 * handlers send commands through RMSettingsLibWS or save the game, then raise events so the owner
 * can refresh.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RM.Properties;

namespace RM {
	/// <summary>
	/// Interaction logic for CtrlGame.xaml
	/// </summary>
	public partial class CtrlGame : UserControl {
		RM_Game game;

		public event EventHandler EventMoveGameUp;
		public event EventHandler EventMoveGameDown;
		public event EventHandler EventGameRemoved;
		public event EventHandler EventGameHideChanged;

		public RM_Game Game { get { return game; } set { game = value; } }
		public bool ShowArrows { set {
			if (value) {
				IsolatedStorageFileStream filestream;
				try {
					// If the config file is absent, it is created from the bundled default text
					// and reopened, so the read below always has content.
					filestream = new IsolatedStorageFileStream("SystemConfig.xml", FileMode.Open, IsolatedStorageFile.GetUserStoreForDomain());
				}
				catch (FileNotFoundException fne) {
					filestream = new IsolatedStorageFileStream("SystemConfig.xml", FileMode.Create, IsolatedStorageFile.GetUserStoreForDomain());
					byte[] bufferText = ASCIIEncoding.ASCII.GetBytes(Properties.Resources.SystemConfig);
					filestream.Write(bufferText, 0, bufferText.Length);
					filestream.Close();
					filestream = new IsolatedStorageFileStream("SystemConfig.xml", FileMode.Open, IsolatedStorageFile.GetUserStoreForDomain());
				}
				StreamReader sr = new StreamReader(filestream);
				String initFileTxt2 = sr.ReadToEnd();
				sr.Close();
				filestream.Close();
				// Takes the text between the tags, where 17 is the length of the opening tag; for
				// example "<games_directory>C:\G</games_directory>" yields "C:\G".
				String gamesDir = initFileTxt2.Substring(initFileTxt2.IndexOf("<games_directory>") + 17, initFileTxt2.IndexOf("</games_directory>")
					- (initFileTxt2.IndexOf("<games_directory>") + 17));
				String gameFolder = game.PathForm;
				String gameFolderWhole = gamesDir + @"\" + gameFolder;

				// The arrows depend on the folder forms one step before and after this game's;
				// each button shows only if that folder exists.
				String gameFolderWhole1 = gamesDir + @"\" + DirMovementTool.GameForm(gameFolder, -1);
				String gameFolderWhole2 = gamesDir + @"\" + DirMovementTool.GameForm(gameFolder, +1);

				btnMoveGameUp.Visibility = Directory.Exists(gameFolderWhole1) ? Visibility.Visible : Visibility.Hidden;
				btnMoveGameDown.Visibility = Directory.Exists(gameFolderWhole2) ? Visibility.Visible : Visibility.Hidden;
			} else {
				btnMoveGameUp.Visibility = Visibility.Hidden;
				btnMoveGameDown.Visibility = Visibility.Hidden;
			} } }

		public CtrlGame() {
			this.InitializeComponent();
		}
		public void Load(RM_Game game) {
			this.game = game;
			lblGameName.Content = game.Name;
			lblGameName.FontWeight = game.Unique ? FontWeights.Bold : FontWeights.Normal;
			if (game.GamePlatform == GamePlatform.Kinect) {
				gridWiiPlatformInfo.Width = 56;
			}
			else {
				gridWiiPlatformInfo.Width = 160;
			}
			// A Gametype of 1 shows SPECIAL and any other value shows NORMAL, but a hidden game
			// shows HIDDEN instead.
			lblGameType.Content = game.Gametype == 1 ? "SPECIAL" : "NORMAL";
			if (game.Hide) lblGameType.Content = "HIDDEN";
			// Executable games show their own path; the others show their legacy launcher's path.
			tbDescriptionDesc.Text = game.IsExecutable ? game.FilePath.FullPath : game.LegacyLauncher.FilePath.FullPath;
		}
		void tbDescription_MouseDown(object sender, MouseButtonEventArgs e) {
			// A triple click launches only while the row is unchecked.
			if (e.ClickCount == 3 && chbSelect.IsChecked == false) {
				Launch();
			}
		}

		void Launch() {
			// A hidden game is unlocked rather than launched.
			if (game.Hide) RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Unlock_Game, game);
			else if (game.IsExecutable) RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Launch_Game, game);
			else if (game.GamePlatform == GamePlatform.Kinect) RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Launch_LegacyGame, game.LegacyLauncher);
			else RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Launch_LegacyGame, game.LegacyLauncher);
		}

		private void btnRemove_Click(object sender, RoutedEventArgs e) {
			RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Remove_Game, game);
			// Raised only after the remove command is sent, so the owner can drop this row.
			EventGameRemoved(null, null);
		}

		private void btnMoveGameUp_Click(object sender, RoutedEventArgs e) {
			EventMoveGameUp(null, null);
		}

		private void btnMoveGameDown_Click(object sender, RoutedEventArgs e) {
			EventMoveGameDown(null, null);
		}

		private void btnOptions_Click(object sender, RoutedEventArgs e) {
			Window1 w = (Window1)Application.Current.MainWindow;
			// Any open popup is closed first, so only one popup is shown at a time.
			if (w.activePopup != null) w.activePopup.Close();
			MessageBoxResult result = w.ShowMessage((game.Hide ? "Unhide" : "Hide") + " '" + game.Name + "'?", "Procrustes", PopupButtons.OkCancel);
			if (result == MessageBoxResult.OK) {
				// The flag is flipped and saved before the event is raised, so listeners see the
				// stored state.
				game.Hide = !game.Hide;
				SaveLoadUtility.SaveGame(game);
				EventGameHideChanged(null, null);
			}
		}
	}
}
