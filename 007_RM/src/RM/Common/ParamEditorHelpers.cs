using System.IO;
using System.Windows.Media;
using System.Xml.Linq;
using GalaSoft.MvvmLight;

namespace RM.Common.Util
{
    public static class FileUtil
    {
        /// <summary>The therapist's preferences (such as the walker's Walker_F and Walker_M), beside the manager's tables.</summary>
        public static string PreferencesFile { get { return Path.Combine(RM_Config.DataFolder, "Preferences.xml"); } }
    }
}

namespace RM.Common.Net
{
    public static class Info
    {
        /// <summary>The elements of the preferences file.</summary>
        public static class ContainerKeys
        {
            public static readonly XName Walker_F = "Walker_F";
            public static readonly XName Walker_M = "Walker_M";
        }
    }
}

namespace RM.Common.Wpf.Drawing
{
    public static class Utility
    {
        public static Brush CreateBrushFromHexColorString(string color)
        {
            return (Brush)new BrushConverter().ConvertFromString(color);
        }
    }
}

namespace RM.Common.Wpf.ViewModel
{
    /// <summary>A target the sensor follows, at X and Y on its screen.</summary>
    public class Target : ObservableObject
    {
        private double x;
        private double y;

        public double X { get { return x; } set { Set(ref x, value); } }

        public double Y { get { return y; } set { Set(ref y, value); } }
    }
}
