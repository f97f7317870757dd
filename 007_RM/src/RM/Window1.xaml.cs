using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Acme.GarvoRio.GarvoRioManager.UI.Src.Main.Services;
using GalaSoft.MvvmLight.Messaging;
using GARMEREL;
using RM.ViewModel;
using Sylelor.RuleMaster.DataAccess;

namespace RM
{
    /// <summary>
    /// The pages of the main window, in the order of its tabs.
    /// </summary>
    public enum ManagerPage
    {
        ePatientsView,
        eTrainingsView,
        eGamesView,
        eStatisticsView,
        eReportsView,
        eTherapistsView
    }

    /// <summary>
    /// Buttons of a message shown by the main window.
    /// </summary>
    public enum PopupButtons
    {
        Ok,
        OkCancel,
        YesNo
    }

    /// <summary>
    /// The manager's main window: one tab a page, and the menu that opens the manager's windows.
    /// </summary>
    public partial class Window1 : Window
    {
        // The popup the window shows now, closed before another one opens.
        public Window activePopup;

        public Window1()
        {
            InitializeComponent();
        }

        public void goToPage(ManagerPage page)
        {
            tabPages.SelectedIndex = (int)page;
        }

        public MessageBoxResult ShowMessage(string text, string title, PopupButtons buttons)
        {
            MessageBoxButton button = buttons == PopupButtons.OkCancel ? MessageBoxButton.OKCancel
                : buttons == PopupButtons.YesNo ? MessageBoxButton.YesNo : MessageBoxButton.OK;
            return MessageBox.Show(this, text, title, button);
        }

        // Each page shows the patient selected on the patients page when it is opened.
        private void tabPages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source != tabPages)
                return;
            switch ((ManagerPage)tabPages.SelectedIndex)
            {
                case ManagerPage.ePatientsView:
                    ctrlPatients.loadPatientCategories();
                    ctrlPatients.reload(App.SelectedPatient == null ? -1 : App.SelectedPatient.IdPatient);
                    break;

                case ManagerPage.eTrainingsView:
                    LoadTrainingsPage();
                    break;

                case ManagerPage.eGamesView:
                    LoadGames();
                    break;

                case ManagerPage.eStatisticsView:
                    ctrlStatistics.Load(App.SelectedPatient);
                    break;

                case ManagerPage.eReportsView:
                    // One report a training the patient played, the newest first
                    listReports.Items.Clear();
                    if (App.SelectedPatient != null)
                        foreach (RM_Report report in RM_Report.GetReports(App.SelectedPatient))
                            listReports.Items.Add(new ListBoxItem { Content = report.Session.DatePlayed + "   " + report.Translate("#GAME#", true), Tag = report });
                    break;

                case ManagerPage.eTherapistsView:
                    GarvoRioManager.Model.RM_Doctor.ShowMessage = text => MessageBox.Show(this, text);
                    ExecProperties.EventExecCommand -= therapistPassword_ExecCommand;
                    ExecProperties.EventExecCommand += therapistPassword_ExecCommand;
                    ctrlTherapists.LoadTherapistsList();
                    break;
            }
        }

        // The patient chosen in the list is the one the pages show; with none (it was removed), the details are blocked.
        private void ctrlPatients_EventSelectedPatientChanged(object sender, System.EventArgs e)
        {
            CtrlPatient row = ctrlPatients.listBoxPatients.SelectedItem as CtrlPatient;
            App.SelectedPatient = row == null ? null : row.Patient;
            ctrlPatientDetails.showData(App.SelectedPatient);
            btnPatientPhoto.IsEnabled = App.SelectedPatient != null;
            if (App.SelectedPatient == null)
                patientInfo.Reset();
            else
                patientInfo.Load(App.SelectedPatient);
        }

        // The patient's data were saved on the details page: they are stored and the list shows them.
        private void ctrlPatientDetails_EventPatientChanged(object sender, System.EventArgs e)
        {
            App.SelectedPatient.Commit();
            ctrlPatients.reload(App.SelectedPatient.IdPatient);
        }

        private void btnPatientPhoto_Click(object sender, RoutedEventArgs e)
        {
            WindowFotolab fotolab = new WindowFotolab(App.SelectedPatient) { Owner = this };
            fotolab.Start();
            fotolab.ShowDialog();
            patientInfo.Load(App.SelectedPatient);
        }

        // The trainings page: the selected patient's trainings, one row each, and the template selector it opened.
        private CtrlTrainings ctrlTrainings;
        private TrainingTemplateSelectorView templateSelector;

        private void LoadTrainingsPage()
        {
            gridTrainings.Children.Clear();
            spTrainingRows.Children.Clear();
            btnStartTraining.IsEnabled = btnTrainingFromTemplate.IsEnabled = App.SelectedPatient != null;
            if (App.SelectedPatient == null)
                return;
            App.SelectedPatient.Trainings = RM_Training.GetAllTrainings(App.SelectedPatient);
            // The page shows a training at all times.
            if (App.SelectedPatient.Trainings.Count == 0)
                App.SelectedPatient.AddTraining();
            ctrlTrainings = new CtrlTrainings();
            ctrlTrainings.EventSelectedTrainingChanged += ctrlTrainings_EventSelectedTrainingChanged;
            gridTrainings.Children.Add(ctrlTrainings);
            ctrlTrainings.Load(App.SelectedPatient);
        }

        private void ctrlTrainings_EventSelectedTrainingChanged(object sender, EventArgs e)
        {
            spTrainingRows.Children.Clear();
            foreach (RM_Training training in App.SelectedPatient.Trainings)
            {
                CtrlTraining row = new CtrlTraining();
                row.Load(training);
                row.EventTrainingRemoved += trainingRow_EventTrainingRemoved;
                spTrainingRows.Children.Add(row);
            }
        }

        // A row's remove deletes its training as the page's delete button does.
        private void trainingRow_EventTrainingRemoved(object sender, EventArgs e)
        {
            ctrlTrainings.cmbTrainings.SelectedItem = ((CtrlTraining)sender).Training;
            ctrlTrainings.btnDeleteTraining.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        private void btnTrainingFromTemplate_Click(object sender, RoutedEventArgs e)
        {
            templateSelector = new TrainingTemplateSelectorView { Owner = this, DataContext = new ViewModelLocator().TrainingTemplateSelector };
            Messenger.Default.Register<SaveAndExitMessage>(this, OnTemplateSaveAndExit);
            templateSelector.ShowDialog();
            Messenger.Default.Unregister<SaveAndExitMessage>(this);
        }

        // The chosen template fills a new training of the patient, named as the selector says.
        private void OnTemplateSaveAndExit(SaveAndExitMessage message)
        {
            TrainingTemplateSelectorViewModel model = (TrainingTemplateSelectorViewModel)templateSelector.DataContext;
            TrainingTemplate.Chosen = model.SelectedTemplate;
            App.SelectedPatient.AddTraining(true).SetName(model.TrainingName);
            templateSelector.Close();
            LoadTrainingsPage();
        }

        private void btnStartTraining_Click(object sender, RoutedEventArgs e)
        {
            RM_Training training = ctrlTrainings.SelectedTraining;
            string state = tbTrainingState.Text;
            training.EventTrainingEnded += OnTrainingEnded;
            btnStartTraining.IsEnabled = false;
            tbTrainingState.Text = RM.Properties.Resources.GetString("TrainingRunning");
            App.ParentViewModel.TraningStateChanged.Execute(true);
            try
            {
                training.Start();
            }
            catch (NullReferenceException exception)
            {
                // A training without games is refused; the page is left as it was.
                training.EventTrainingEnded -= OnTrainingEnded;
                RM_Training.IsTrainingRunning = false;
                btnStartTraining.IsEnabled = true;
                tbTrainingState.Text = state;
                App.ParentViewModel.TraningStateChanged.Execute(false);
                Message.ShowMessageDialog(this, exception.Message);
            }
        }

        // Raised on the thread that saw the last game end.
        private void OnTrainingEnded(object sender, EventArgs e)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                btnStartTraining.IsEnabled = true;
                tbTrainingState.Text = RM.Properties.Resources.GetString("TrainingEnded");
                App.ParentViewModel.TraningStateChanged.Execute(false);
            }));
        }

        // The statistics chosen on the statistics page are drawn beside it.
        private void ctrlStatistics_EventReportRefreshRequest(object sender, System.EventArgs e)
        {
            biofeedbackPresenter.LoadStatistics(ctrlStatistics.GetChosenStatistics());
        }

        // The game library: a row a catalogue game; a click on a row shows the game's details.
        private void LoadGames()
        {
            stackPanelGames.Children.Clear();
            foreach (RM_Game game in RM_Game.GetAllGames())
            {
                CtrlGame row = new CtrlGame();
                row.Load(game);
                row.ShowArrows = true;
                row.EventMoveGameUp += (s, e) => MoveGame(game, -1);
                row.EventMoveGameDown += (s, e) => MoveGame(game, +1);
                row.EventGameRemoved += (s, e) => LoadGames();
                row.EventGameHideChanged += (s, e) => LoadGames();
                row.MouseLeftButtonUp += (s, e) => ShowGame(game);
                stackPanelGames.Children.Add(row);
            }
            ShowGame(null);
        }

        private void MoveGame(RM_Game game, int offset)
        {
            if (game.Move(offset))
                LoadGames();
        }

        // "Add to training" of the game details adds the game to the training selected on the trainings page.
        private void ctrlGameDetails_EventAddGameRequest(object sender, EventArgs e)
        {
            if (ctrlTrainings != null)
                ctrlTrainings.AddGame(((CtrlGameGlobal)sender).Game);
        }

        private void ShowGame(RM_Game game)
        {
            App.SelectedGame = game;
            ctrlGameDetails.Load(game, RM_Training.IsTrainingRunning);
        }

        private void menuSettings_Click(object sender, RoutedEventArgs e)
        {
            WindowSettings settings = new WindowSettings { Owner = this };
            var doctor = Singleton<Settings>.Instance.User.settings;
            settings.Start(0, doctor.webcamPrimaryIndex, doctor.webcamPrimaryWidth, doctor.webcamPrimaryHeight);
            settings.ShowDialog();
        }

        private void menuTherapistData_Click(object sender, RoutedEventArgs e)
        {
            var window = new WindowEditTherapistData { Owner = this };
            window.ctrlTherapistData.DataContext = Singleton<Settings>.Instance.User;
            window.ctrlTherapistData.chbProtectWithPassword.IsChecked = Singleton<Settings>.Instance.User.IsProtected;
            if (window.ShowDialog() == true)
                window.ctrlTherapistData.Commit();
        }

        private void menuHospitalData_Click(object sender, RoutedEventArgs e)
        {
            new WindowHospitalData { Owner = this }.ShowDialog();
        }

        private void btnOpenReport_Click(object sender, RoutedEventArgs e)
        {
            if (listReports.SelectedItem != null)
                new WindowReport((RM_Report)((ListBoxItem)listReports.SelectedItem).Tag) { Owner = this }.Show();
        }

        private void btnPrintReport_Click(object sender, RoutedEventArgs e)
        {
            if (listReports.SelectedItem != null)
                GarvoRio.Manager.Util.PrintQueue.GetInstance().Add((RM_Report)((ListBoxItem)listReports.SelectedItem).Tag);
        }

        private void btnReportWizard_Click(object sender, RoutedEventArgs e)
        {
            new WindowReportWizard { Owner = this }.ShowDialog();
        }

        private void menuAdministrator_Click(object sender, RoutedEventArgs e)
        {
            new WindowAdministratorLogin { Owner = this }.ShowDialog();
        }

        // The therapist selected on the therapists page
        private GarvoRioManager.Model.RM_Doctor therapistOnPage;

        // Shows the selected therapist's details, and the login to create or the password to change of a stored one.
        private void ctrlTherapists_EventTherapistSelectionChanged(object sender, System.EventArgs e)
        {
            ListBoxItem selected = (ListBoxItem)ctrlTherapists.lbTherapists.SelectedItem;
            therapistOnPage = selected == null ? null : ((GARMEREL.CtrlTherapist)selected.Content).Therapist;
            ctrlTherapistDetails.LoadDetails(therapistOnPage);
            ctrlPasswordCreator.Visibility = therapistOnPage != null && !therapistOnPage.Provisioned ? Visibility.Visible : Visibility.Collapsed;
            ctrlPasswordChanger.Visibility = therapistOnPage != null && therapistOnPage.Provisioned ? Visibility.Visible : Visibility.Collapsed;
            if (therapistOnPage != null)
            {
                ctrlPasswordCreator.LoadDetails(therapistOnPage);
                ctrlPasswordChanger.LoadDetails(therapistOnPage);
            }
        }

        private void ctrlTherapistDetails_EventDataSaved(object sender, System.EventArgs e)
        {
            ctrlTherapists.LoadTherapistsList();
        }

        // A login created or a password changed is stored; after a changed password the manager returns home.
        private void therapistPassword_ExecCommand(object sender, ExecArgs e)
        {
            if (!therapistOnPage.Commit())
                return;
            if (e.Command == ExecCommand.ExecReturnToHomeControl)
                goToPage(ManagerPage.ePatientsView);
            else
                ctrlTherapists_EventTherapistSelectionChanged(this, System.EventArgs.Empty);
        }
    }
}
