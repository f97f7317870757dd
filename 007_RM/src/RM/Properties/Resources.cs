using System.Globalization;
using System.Resources;

namespace RM.Properties
{
    /// <summary>
    /// The manager's string table (Resources.resx). The other string classes of the manager read
    /// their keys from it too.
    /// </summary>
    public static class Resources
    {
        public static readonly ResourceManager ResourceManager = new ResourceManager("RM.Properties.Resources", typeof(Resources).Assembly);

        public static CultureInfo Culture { get; set; }

        public static string GetString(string key)
        {
            return ResourceManager.GetString(key, Culture);
        }

        public static string SystemConfig { get { return GetString("SystemConfig"); } }
    }
}
