using System.Windows;
using System.Windows.Controls;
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
                    break;

                case ManagerPage.eGamesView:
                    LoadGames();
                    break;

                case ManagerPage.eStatisticsView:
                    break;

                case ManagerPage.eReportsView:
                    break;

                case ManagerPage.eTherapistsView:
                    break;
            }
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

        private void ShowGame(RM_Game game)
        {
            App.SelectedGame = game;
            ctrlGameDetails.Load(game, RM_Training.IsTrainingRunning);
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
