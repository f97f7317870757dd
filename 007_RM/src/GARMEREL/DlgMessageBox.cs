/*
 * Shows a message to the user through the WPF message box, with the given text and title. It also
 * offers two manager helpers: a string-table lookup by key, and a colour parsed from text.
 */
using System.Windows;
using System.Windows.Media;

namespace GARMEREL
{
    public enum DlgMessageButtons
    {
        Ok
    }

    public enum DlgMessageIcon
    {
        Error
    }

    /// <summary>
    /// A message to the user, with its title, buttons and icon.
    /// </summary>
    public class DlgMessageBox
    {
        readonly string text;
        readonly string title;

        public DlgMessageBox(string text, string title, DlgMessageButtons buttons, DlgMessageIcon icon, bool topmost)
        {
            this.text = text;
            this.title = title;
        }

        public bool? ShowDialog()
        {
            // Blocks until the box closes, then turns the button result into true when it is OK.
            return MessageBox.Show(this.text, this.title, MessageBoxButton.OK, MessageBoxImage.Error) == MessageBoxResult.OK;
        }
    }
}

namespace GarvoRio.Manager
{
    public static class Extensions
    {
        public static string GetStrRes(string key)
        {
            return RM.Properties.Resources.GetString(key);
        }

        public static Color Hexacode2Color(string hexacode)
        {
            // Text such as "#FF0000" gives red; text the converter cannot read throws.
            return (Color)ColorConverter.ConvertFromString(hexacode);
        }
    }
}
