using System.Windows;
using System.Windows.Controls;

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
                    break;

                case ManagerPage.eStatisticsView:
                    break;

                case ManagerPage.eReportsView:
                    // One report a training the patient played, the newest first
                    listReports.Items.Clear();
                    if (App.SelectedPatient != null)
                        foreach (RM_Report report in RM_Report.GetReports(App.SelectedPatient))
                            listReports.Items.Add(new ListBoxItem { Content = report.Session.DatePlayed + "   " + report.Translate("#GAME#", true), Tag = report });
                    break;

                case ManagerPage.eTherapistsView:
                    break;
            }
        }

        private void menuSettings_Click(object sender, RoutedEventArgs e)
        {
        }

        private void menuTherapistData_Click(object sender, RoutedEventArgs e)
        {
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
        }
    }
}
