using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;
using RM.Common.DotNetCommon;
using Sylelor.RuleMaster.DataAccess;


namespace RM
{
	public partial class CtrlGamesInTraining : UserControl
	{
		private RM_Training training = null;
		private RM_Game selectedGame = null;

		/// <summary>
		/// The sequence control this list lies in.
		/// </summary>
		private CtrlRMSequence ctrlParent
		{
			get { return this.Parent as CtrlRMSequence; }
		}

		/// <summary>
		/// What is the selected game? Gets set by something 'above', or by the user clicking on a game in the list box.
		/// </summary>
		public RM_Game SelectedGame
		{
			get { return this.selectedGame; }
			// Setting this directly moves no highlight and raises no event; use SelectGame for
			// that.
			set { this.selectedGame = value; } 
		}

		/// <summary>
		/// Fires every time the user selects a different game from the list of games in the training
		/// </summary>
		public event System.EventHandler EventSelectedGameChanged = delegate { };

		/// <summary>
		/// Uses a static event in case there are multiple instances of this game control. One from the 'Game In Training List', 
		/// and one from 'Add A Game List'
		/// </summary>
		public static event System.EventHandler EventGameSequenceChanged = delegate { };

		#region This items belongs in a custom HighlightingListBoxItem class
		/// <summary>
		/// Clears the item's background when it gets the focus
		/// </summary>
		private class HighlightingListBoxItem : ListBoxItem
		{
			protected override void OnGotFocus(RoutedEventArgs e)
			{
				// The item's background is cleared whenever it takes focus.
				this.Background = null;
			}
		} 
		#endregion

		#region Constructor
		public CtrlGamesInTraining()
		{
			InitializeComponent();

			// Cant have a selection in the games in the training - because we need it to disable when we move a game.
			this.listBoxGamesInTraining.Focusable = false;

			this.chbSelectAll.Visibility = Visibility.Collapsed;
		} 
        #endregion

        #region Event Handlers
		private void btnSelectAllStatistics_Click_1(object sender, RoutedEventArgs e)
		{
			this.listBoxGamesInTraining.SelectAll();
		}

		private void btnDeselectAllStatistics_Click_1(object sender, RoutedEventArgs e)
		{
			this.listBoxGamesInTraining.UnselectAll();
		}

		private void btnMoveGameUp_Click_1(object sender, RoutedEventArgs e)
		{
			MoveSelectedGame(-1);
		}

		private void btnMoveGameDown_Click_1(object sender, RoutedEventArgs e)
		{
			MoveSelectedGame(1);
		}

		/// <summary>
		/// Moves the selected game one place in the training, which stores the new order, and keeps it selected.
		/// </summary>
		private void MoveSelectedGame(int step)
		{
			int index = this.listBoxGamesInTraining.SelectedIndex;
			if (index < 0 || index + step < 0 || index + step >= this.training.Games.Count)
				return;
			this.training.MoveGame(index, step);
			FillControlInTraining(this.training);
			this.listBoxGamesInTraining.SelectedIndex = index + step;
			EventGameSequenceChanged(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Adds the installed game chosen in the list to the training and stores it.
		/// </summary>
		private void btnAddGameToTraining_Click_1(object sender, RoutedEventArgs e)
		{
			RM_Game game = this.lbGamesInstalled.SelectedItem as RM_Game;
			if (game == null)
				return;
			this.training.AddGame(new RM_Game(game.IdGame));
			this.training.Commit();
			FillControlInTraining(this.training);
			EventGameSequenceChanged(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Lists the installed games (the catalogue TabSoftwareGames) when the therapist first reaches for them.
		/// </summary>
		private void gridGamesInstalled_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
		{
			if (this.lbGamesInstalled.ItemsSource == null)
				this.lbGamesInstalled.ItemsSource = ReadHelper.Load("TabSoftwareGames").Elements("TabSoftwareGames")
					.Select(row => new RM_Game((int)row.Element("IdSoftwareGame"))).ToList();
		}

        #region OnDataContextChanged
        private void OnDataContextChanged(object sender, System.EventArgs e)
		{
			// The sender must be a CtrlRMSequence, or this line throws.
			this.training = ((sender as CtrlRMSequence).DataContext as RM_Training);
		}
		#endregion


		#region Population routines

		/// <summary>
		/// Fill the control with games that are in this training. Called by the screen that uses this control.
		/// </summary>
		/// <param name="training"></param>
		internal void FillControlInTraining(RM_Training training)
		{
			// Save the training so we know which one to update, later when game sequence gets updated.
			this.training = training;

			// Show all the games in the training
			this.listBoxGamesInTraining.Items.Clear();
			// A null training throws here, after the list has already been cleared.
			foreach (RM_Game game in training.Games)
			{
				HighlightingListBoxItem current = new HighlightingListBoxItem();
				current.Content = RM_Game.GetDisplayName(game.GameName);
				current.ToolTip = RM_Game.GetDisplayName(game.GameName);
				// SelectGame finds the game through this DataContext, so each item must hold its
				// RM_Game.
				current.DataContext = game;
				this.listBoxGamesInTraining.Items.Add(current);
			}

			// By default, choose the first game for play/stats. EXCEPT for the case where a Primary Playback training
			//          occurs. In this case, the "Observe" button *NEEDs* to default to the last selected so that
			//          it can properly resume the Primary Playback game sequence without skipping past all but the
			//          first game of a Training.
            if ((null != App.SelectedGame))
            {
                // A resumed game takes priority; if it is not in this training, nothing is
                // highlighted and the first game is not chosen either.
                SelectGame(App.SelectedGame);
			}
			else if (this.listBoxGamesInTraining.SelectedIndex < 0 && this.listBoxGamesInTraining.Items.Count > 0)
            {
				// Defaults to the first game only when nothing is selected and the list has items,
				// so an empty training selects nothing.
				this.listBoxGamesInTraining.SelectedIndex = 0;
			}
		}
        #endregion       
        #endregion

        #region Side by Side Games, Right List

        #region Util routines
        /// <summary>
		/// Selects which game in this training to highlight because the user is 'working on' it.
		/// </summary>
		/// <param name="game">The game to select, highlighting so that the user knows which game will be 'worked on' in other screens</param>
		private void SelectGame(RM_Game game)
		{
			if (game == null)
			{
				// A null game clears the selected game but leaves the list highlight where it was.
				this.selectedGame = game;
				// The change event fires only for the Observe, Practitioner Play and Preview
				// sequences; other sequences change the selection silently.
				if (ctrlParent.SelectedSequence == GlobalConstants.RmSequenceObserve || ctrlParent.SelectedSequence == GlobalConstants.RmSequencePractitionerPlay
					|| ctrlParent.SelectedSequence == GlobalConstants.RmSequencePreviewGame)
					EventSelectedGameChanged(null, null);

			}
			else if (this.listBoxGamesInTraining != null)
			{
				for (int index = 0; index < this.listBoxGamesInTraining.Items.Count; index++)
				{
					RM_Game compareGame = ((this.listBoxGamesInTraining.Items[index] as ListBoxItem).DataContext as RM_Game);

					// Matches on the same instance and the same name, so an equal-named game from
					// another load is not found; if nothing matches, the selection and highlight
					// stay unchanged and no event fires.
					if (compareGame == game && compareGame.GameName == game.GameName)
					{
						// Its a different game altogether, so highlight it and 'unselect' the old one
						// select it
						++GlobalClasses.LockSequenceChanged;

						this.selectedGame = compareGame;
						this.listBoxGamesInTraining.SelectedIndex = index;
						this.listBoxGamesInTraining.ScrollIntoView(listBoxGamesInTraining.SelectedItem);
						if (ctrlParent.SelectedSequence == GlobalConstants.RmSequenceObserve || ctrlParent.SelectedSequence == GlobalConstants.RmSequencePractitionerPlay
							|| ctrlParent.SelectedSequence == GlobalConstants.RmSequencePreviewGame)
							EventSelectedGameChanged(null, null);
						--GlobalClasses.LockSequenceChanged;
						return;
					}
				}
			}
		}
		#endregion
		#endregion ^^^ Games in Training Players - End Side by Side Games Tabs, Right list
	}
}
