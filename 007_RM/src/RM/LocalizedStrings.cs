using System;
using System.Windows.Media;

namespace RM.StringCultureInformation
{
    /// <summary>The manager's texts, read by key from its string table.</summary>
    public static class LocalizedStrings
    {
        public static string GetString(string key)
        {
            return RM.Properties.Resources.GetString(key);
        }
    }

    /// <summary>Keys of the manager's string table.</summary>
    public static class Resource
    {
        public const string NamePressures = "NamePressures";
    }

    /// <summary>Colours for the charts' legends.</summary>
    public static class File
    {
        private static readonly Random random = new Random();

        /// <summary>A colour of its own for one more legend item.</summary>
        public static Color Load_Color()
        {
            return Color.FromRgb((byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256));
        }
    }
}
