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
                    break;

                case ManagerPage.eTrainingsView:
                    LoadTrainingsPage();
                    break;

                case ManagerPage.eGamesView:
                    break;

                case ManagerPage.eStatisticsView:
                    break;

                case ManagerPage.eReportsView:
                    break;

                case ManagerPage.eTherapistsView:
                    break;
            }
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
            training.EventTrainingEnded += OnTrainingEnded;
            btnStartTraining.IsEnabled = false;
            tbTrainingState.Text = RM.Properties.Resources.GetString("TrainingRunning");
            App.ParentViewModel.TraningStateChanged.Execute(true);
            training.Start();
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

        private void menuSettings_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuTherapistData_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuHospitalData_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuAdministrator_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
