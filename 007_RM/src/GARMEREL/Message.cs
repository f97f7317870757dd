using System.Windows;

namespace GARMEREL
{
    /// <summary>
    /// The dialogs of the GARMEREL pages; ShowYesNoDialog answers "Yes" or "No".
    /// </summary>
    public static class Message
    {
        public static void ShowMessageDialog(Window owner, string text)
        {
            MessageBox.Show(owner, text);
        }

        public static string ShowYesNoDialog(Window owner, string text)
        {
            return MessageBox.Show(owner, text, "", MessageBoxButton.YesNo).ToString();
        }
    }
}
