using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GARMEREL.Properties;
using Sylelor.RuleMaster.DataAccess;
using RM;

namespace GARMEREL
{
	/// <summary>
	/// Interaction logic for CtrlTrainings.xaml
	/// </summary>
	public partial class CtrlTrainings : UserControl
	{
		RM_Patient patient = null;
		public event EventHandler EventSelectedTrainingChanged= null;

		RM_Training _selectedTraining =null;

		// The positioning times, in seconds, of the short, medium and long choice.
		static readonly int[] positioningTimes = { 5, 10, 20 };
		public RM_Training SelectedTraining {get { return _selectedTraining; } set { _selectedTraining =value;} }

		public CtrlTrainings()
		{
			this.InitializeComponent();
			// The control takes 85% of the primary screen width.
			UserControl.Width = SystemParameters.FullPrimaryScreenWidth*0.85;
		}

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			CtrlManager.ShowCurrent(CtrlId.CtrlMain);
		}

		public void Load(RM_Patient patient)
		{
			this.patient =patient;
			cmbTrainings.ItemsSource = patient.Trainings;
		

			cmbTimeToTakePosition.Items.Add(UiResources.TxtTimeToTakePositionCourt);
			cmbTimeToTakePosition.Items.Add(UiResources.TxtTimeToTakePositionMedium);
			cmbTimeToTakePosition.Items.Add(UiResources.TxtTimeToTakePositionLong);

			cmbColorLearning.Items.Add(UiResources.TxtColorLearningHigh);
			cmbColorLearning.Items.Add(UiResources.TxtColorLearningMedium);
			cmbColorLearning.Items.Add(UiResources.TxtColorLearningLow);

			txtName.TextChanged += EventTextChanged;
			cmbColorLearning.SelectionChanged += EventSelectionChanged;
			cmbTimeToTakePosition.SelectionChanged += EventSelectionChanged;
			cmbTrainings.SelectionChanged += EventTrainingChanged;

			// update ui to mirror data of first training
			printDataUi(patient.Trainings[0]);
		}

		void EventSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Save stays disabled until both the position time and the colour-learning level have
			// a selection.
			if (cmbTimeToTakePosition.SelectedIndex < 0 || cmbColorLearning.SelectedIndex < 0)
				btnSave.IsEnabled = false;
			else
				btnSave.IsEnabled = true;
		}

		void EventTextChanged(object sender, EventArgs e)
		{
			// An empty name turns the field red and disables Save; non-empty text re-enables Save
			// once both combo boxes have a selection.
			if (txtName.Text.Equals(""))
			{
				txtName.Background = Brushes.Red;
				btnSave.IsEnabled = false;
			}
			else
			{
				txtName.Background = Brushes.White;
				btnSave.IsEnabled = cmbTimeToTakePosition.SelectedIndex >= 0 && cmbColorLearning.SelectedIndex >= 0;
			}
		}

		void EventTrainingChanged(object sender, SelectionChangedEventArgs e)
		{
			// The edits are stored before the form is redrawn for the newly chosen training.
			updateSelectedTraining();
			printDataUi((RM_Training)this.cmbTrainings.SelectedItem);
		}

		private void btnAddTraining_Click(object sender, RoutedEventArgs e)
		{
			AddTraining();
		}

		public void AddTraining()
		{
			RM_Training training = new RM_Training(); 	//Initialize to the default values
			training.RM_Patient = patient;						//Link the training to the current patient
			patient.Trainings.Add(training);
			cmbTrainings.Items.Refresh();
			// Setting SelectedItem raises EventTrainingChanged, which runs updateSelectedTraining
			// and redraws the form for the new default training.
			cmbTrainings.SelectedItem = training;
			updateSelectedTraining();
		}

		private void btnDeleteTraining_Click(object sender, RoutedEventArgs e)
		{
			// Only the last remaining training is protected; the combo box must always keep at
			// least one entry, since other code indexes the first one.
			if (cmbTrainings.Items.Count != 1)
			{

				// Deletion happens only on an explicit "Yes" answer from the dialog.
				if (Message.ShowYesNoDialog(Window.GetWindow(this), "Modalita è cancellata, anche tutti i risultati passati").Equals("Yes"))
				{
					RM_Training selectedTraining = (RM_Training)cmbTrainings.SelectedItem;
					// The training is removed from the patient's list before Delete is called on
					// it, then selection moves to the first entry so the form never shows the
					// deleted training.
					patient.Trainings.Remove(selectedTraining);
					selectedTraining.Delete();
					cmbTrainings.Items.Refresh();
					cmbTrainings.SelectedIndex = 0;
				}
			}
			else
				Message.ShowMessageDialog(Window.GetWindow(this), Properties.Resources.TXT_TRAININGS_CANNOTDELETE);
		}

		private void btnSave_Click(object sender, RoutedEventArgs e)
		{
			updateSelectedTraining();
			// The list and the rows show the stored name.
			cmbTrainings.Items.Refresh();
			printDataUi(_selectedTraining);
		}

		private void cmbNameChanged(object sender, SelectionChangedEventArgs e)
		{
			updateUiTraining();
		}

		/// <summary>
		/// Shows the training on the form and its games; the combo box selects it first.
		/// </summary>
		void printDataUi(RM_Training training)
		{
			// A selection cleared while the list is refreshed leaves the form as it is.
			if (training == null)
				return;
			if (cmbTrainings.SelectedItem != training)
			{
				// EventTrainingChanged shows it.
				cmbTrainings.SelectedItem = training;
				return;
			}
			_selectedTraining = training;
			txtName.Text = training.Name;
			cmbTimeToTakePosition.SelectedIndex = Array.IndexOf(positioningTimes, training.PositioningTime);
			// The high choice is the automatic colour learning.
			cmbColorLearning.SelectedIndex = training.ColorLearningAuto ? 0 : 1;
			chbMarkAsEvaluation.IsChecked = training.IsEvaluation;
			csc1.DataContext = training;
			ctrlGamesInTraining.FillControlInTraining(training);
			if (EventSelectedTrainingChanged != null)
				EventSelectedTrainingChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Writes the form into the training shown and stores it; SetName refuses an empty name.
		/// </summary>
		void updateSelectedTraining()
		{
			// A training deleted meanwhile is no longer the patient's and is not written again.
			if (_selectedTraining == null || !patient.Trainings.Contains(_selectedTraining))
				return;
			if (cmbTimeToTakePosition.SelectedIndex >= 0)
				_selectedTraining.PositioningTime = positioningTimes[cmbTimeToTakePosition.SelectedIndex];
			_selectedTraining.ColorLearningAuto = cmbColorLearning.SelectedIndex == 0;
			_selectedTraining.IsEvaluation = chbMarkAsEvaluation.IsChecked == true;
			_selectedTraining.Commit();
			_selectedTraining.SetName(txtName.Text);
		}

		void updateUiTraining()
		{
			printDataUi((RM_Training)cmbTrainings.SelectedItem);
		}

		/// <summary>
		/// The game library's request for a game: a game not in the selected training is added to it
		/// and stored; for one already in it the request toggles its 7x7+ membership.
		/// </summary>
		public void AddGame(RM_Game game)
		{
			if (game.isInTraining)
				game.isFromNevergetsDeactivated = !game.isFromNevergetsDeactivated;
			else
			{
				_selectedTraining.AddGame(game);
				_selectedTraining.Commit();
				ctrlGamesInTraining.FillControlInTraining(_selectedTraining);
			}
		}

        private void EventEvaluationChanged(object sender, EventArgs e)
        {
            // An evaluation is touch-only, so the training and webcam settings are hidden and the
            // evaluation section is opened; unchecking restores all hardware and the training
            // sections.
            if (chbMarkAsEvaluation.IsChecked.Value)
            {
                csc1.Hardware = Hardware.Touch;
                expTraining.Visibility = System.Windows.Visibility.Collapsed;
                grAnsware.Visibility = System.Windows.Visibility.Collapsed;
                gridWebcamTrainingSettings.Visibility = System.Windows.Visibility.Collapsed;
                expEvaluation.IsExpanded = true;
            }
            else
            {
                csc1.Hardware = Hardware.All;
                expTraining.Visibility = System.Windows.Visibility.Visible;
                grAnsware.Visibility = System.Windows.Visibility.Visible;
                gridWebcamTrainingSettings.Visibility = System.Windows.Visibility.Visible;
                expTraining.IsExpanded = true;
            }

        }

	}
}
