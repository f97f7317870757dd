/*
 * Two user-scoped settings classes, each with one shared, synchronized instance under Default.
 * Every property reads and writes the base indexer under its own name. When no value is stored,
 * the DefaultSettingValue text is converted to the property's type.
 */
using System.Configuration;

namespace RM.Properties
{
    /// <summary>
    /// The manager's settings, kept per user as .NET settings are.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ServicePassword
        {
            get { return (string)this["ServicePassword"]; }
            set { this["ServicePassword"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Database
        {
            get { return (string)this["Database"]; }
            set { this["Database"] = value; }
        }

        /// <summary>
        /// The text "True" becomes the bool true while nothing is stored for this user.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool HelpWebcameHel6
        {
            get { return (bool)this["HelpWebcameHel6"]; }
            set { this["HelpWebcameHel6"] = value; }
        }
    }
}

namespace RehabManager.RMProperties.Properties
{
    /// <summary>
    /// The therapist's settings the doctors document keeps too.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Likewise, "False" gives false until the user's own value is set.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool preventFromBW
        {
            get { return (bool)this["preventFromBW"]; }
            set { this["preventFromBW"] = value; }
        }
    }
}
