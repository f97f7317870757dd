using System.Windows;
using RM;

namespace GARMEREL
{
    public enum CtrlId
    {
        CtrlMain,
        CtrlGames
    }

    /// <summary>
    /// Shows a page of the main window: the main page is the patients page.
    /// </summary>
    public static class CtrlManager
    {
        public static void ShowCurrent(CtrlId id)
        {
            ((App)Application.Current).manager.goToPage(id == CtrlId.CtrlGames ? ManagerPage.eGamesView : ManagerPage.ePatientsView);
        }
    }
}
