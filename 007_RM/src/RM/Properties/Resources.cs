/*
 * Serves the manager's texts by key from one resource table, in the culture held in Culture. Each
 * property reads its key afresh on every access. The second Resources class reads through the same
 * GetString, so all of its keys live in that one table too.
 */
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

        /// <summary>
        /// Null until RM_Options.LoadString sets it; while it is null, the ResourceManager falls
        /// back to the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Gives null when the key is in none of the tables reached.
        /// </summary>
        public static string GetString(string key)
        {
            return ResourceManager.GetString(key, Culture);
        }

        public static string SystemConfig { get { return GetString("SystemConfig"); } }

        public static string STR_MAX_VALUE { get { return GetString("STR_MAX_VALUE"); } }

        public static string STR_MIN_VALUE { get { return GetString("STR_MIN_VALUE"); } }

        public static string STR_SCALE_CHART { get { return GetString("STR_SCALE_CHART"); } }

        public static string procWindowAdministrator { get { return GetString("procWindowAdministrator"); } }
    }
}

namespace RehabManager.RMProperties.Properties
{
    public static class Resources
    {
        public static string LoginNotFilled { get { return RM.Properties.Resources.GetString("LoginNotFilled"); } }
        public static string PasswordNotFilled { get { return RM.Properties.Resources.GetString("PasswordNotFilled"); } }
        public static string TherapistSaved { get { return RM.Properties.Resources.GetString("TherapistSaved"); } }
    }
}
