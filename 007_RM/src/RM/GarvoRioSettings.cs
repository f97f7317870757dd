/*
 * Holds the therapist's per-user settings on .NET's ApplicationSettingsBase. Each property reads
 * and writes the store through the indexer under its own name. The DefaultSettingValue text
 * applies until a value is stored. Default hands every caller one shared, synchronized instance,
 * so a value set anywhere is seen at once. Values only outlive the run once the base class's Save
 * is called. SaveFolderWebcam falls back to a folder under RM_Config.DataFolder, and the marker
 * methods write MarkerShape and MarkerImage together.
 */
using System.Configuration;
using System.IO;

namespace RM
{
    /// <summary>
    /// The settings the therapist makes in the settings window, kept per user as .NET settings are.
    /// </summary>
    public sealed class GarvoRioSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so reads and writes of its values are synchronized
        /// across threads. The cast is needed because Synchronized returns the base type
        /// SettingsBase.
        /// </summary>
        private static readonly GarvoRioSettings defaultInstance = (GarvoRioSettings)Synchronized(new GarvoRioSettings());

        /// <summary>
        /// This single instance is shared by all callers, so a change made in the settings window
        /// is visible everywhere before any save.
        /// </summary>
        public static GarvoRioSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The folder of the webcam thumbnail; by default under the manager's data folder.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SaveFolderWebcam
        {
            get
            {
                // The stored text defaults to "", which the next line turns into the data-folder
                // path.
                string folder = (string)this["SaveFolderWebcam"];
                // Empty means no folder was chosen. For example, with DataFolder D the result is
                // D\Webcam, and this fallback is never written back to the setting.
                if (folder.Length == 0)
                    folder = Path.Combine(RM_Config.DataFolder, "Webcam");
                // CreateDirectory does nothing when the folder exists, so every read returns a
                // folder that exists. It throws when the path cannot be created.
                Directory.CreateDirectory(folder);
                return folder;
            }
            // Storing "" brings back the data-folder fallback on the next read.
            set { this["SaveFolderWebcam"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int WebcamFront
        {
            // The cast unboxes the value the settings provider converted from the default text.
            // The default text must therefore stay convertible to the declared property type, or
            // reading the property fails.
            get { return (int)this["WebcamFront"]; }
            set { this["WebcamFront"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int WebcamTop
        {
            get { return (int)this["WebcamTop"]; }
            set { this["WebcamTop"] = value; }
        }

        /// <summary>The games' graphics details, as Ipc.GraphicsDetails: 0 high, 1 low.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DetailsLevel
        {
            get { return (int)this["DetailsLevel"]; }
            set { this["DetailsLevel"] = value; }
        }

        /// <summary>0 footprint, 1 circular, 2 ellipse.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int MarkerType
        {
            // SetFootprint and its siblings write MarkerShape and MarkerImage only; this number
            // changes only through its own setter.
            get { return (int)this["MarkerType"]; }
            set { this["MarkerType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Language
        {
            get { return (int)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool MusicOnOff
        {
            // The provider parses the defaults "True" and "False" into bool, and the cast unboxes
            // the result.
            get { return (bool)this["MusicOnOff"]; }
            set { this["MusicOnOff"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool ColorBlindnessOnOff
        {
            get { return (bool)this["ColorBlindnessOnOff"]; }
            set { this["ColorBlindnessOnOff"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int FeedbackVisibilityTime
        {
            get { return (int)this["FeedbackVisibilityTime"]; }
            set { this["FeedbackVisibilityTime"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int KinectScaleX
        {
            get { return (int)this["KinectScaleX"]; }
            set { this["KinectScaleX"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int KinectScaleY
        {
            get { return (int)this["KinectScaleY"]; }
            set { this["KinectScaleY"] = value; }
        }

        /// <summary>
        /// The four offsets and, below, the two fringes are independent ints, each starting at 0.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int KinectOffsetTop
        {
            get { return (int)this["KinectOffsetTop"]; }
            set { this["KinectOffsetTop"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int KinectOffsetBottom
        {
            get { return (int)this["KinectOffsetBottom"]; }
            set { this["KinectOffsetBottom"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int KinectOffsetLeft
        {
            get { return (int)this["KinectOffsetLeft"]; }
            set { this["KinectOffsetLeft"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int KinectOffsetRight
        {
            get { return (int)this["KinectOffsetRight"]; }
            set { this["KinectOffsetRight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int KinectFringeTop
        {
            get { return (int)this["KinectFringeTop"]; }
            set { this["KinectFringeTop"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int KinectFringeBottom
        {
            get { return (int)this["KinectFringeBottom"]; }
            set { this["KinectFringeBottom"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int BalanceBoardTiltLeftThreshold
        {
            // The left and right thresholds start at 10 and the forward and back sensitivities at
            // 50. Each is stored on its own, so the two sides can hold different values.
            get { return (int)this["BalanceBoardTiltLeftThreshold"]; }
            set { this["BalanceBoardTiltLeftThreshold"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int BalanceBoardTiltRightThreshold
        {
            get { return (int)this["BalanceBoardTiltRightThreshold"]; }
            set { this["BalanceBoardTiltRightThreshold"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int BalanceBoardTiltForwardSensitivity
        {
            get { return (int)this["BalanceBoardTiltForwardSensitivity"]; }
            set { this["BalanceBoardTiltForwardSensitivity"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int BalanceBoardTiltBackSensitivity
        {
            get { return (int)this["BalanceBoardTiltBackSensitivity"]; }
            set { this["BalanceBoardTiltBackSensitivity"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#cefbce")]
        public string PublicMarkerColour
        {
            // Colours are stored as text rather than as a Brush. Turning them into a brush with
            // BrushConverter throws if the stored text cannot be parsed.
            get { return (string)this["PublicMarkerColour"]; }
            set { this["PublicMarkerColour"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#c3ebf0")]
        public string ManagerMarkerColour
        {
            get { return (string)this["ManagerMarkerColour"]; }
            set { this["ManagerMarkerColour"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#ff5a1f")]
        public string TopMarkerColour
        {
            get { return (string)this["TopMarkerColour"]; }
            set { this["TopMarkerColour"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#5adeff")]
        public string FrontMarkerColour
        {
            get { return (string)this["FrontMarkerColour"]; }
            set { this["FrontMarkerColour"] = value; }
        }

        /// <summary>The shape of the active-area marker: Footprint, Circular or Ellipse.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Footprint")]
        public string MarkerShape
        {
            // Written together with MarkerImage by SetMarker; any other text stored here still
            // reads back unchanged.
            get { return (string)this["MarkerShape"]; }
            set { this["MarkerShape"] = value; }
        }

        /// <summary>The marker's image file; empty for the shape's own picture.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MarkerImage
        {
            get { return (string)this["MarkerImage"]; }
            set { this["MarkerImage"] = value; }
        }

        public void SetFootprint(string image)
        {
            // The shape names are fixed literals that must match the values documented on
            // MarkerShape.
            SetMarker("Footprint", image);
        }

        public void SetCircular(string image)
        {
            SetMarker("Circular", image);
        }

        public void SetEllipse(string image)
        {
            SetMarker("Ellipse", image);
        }

        /// <summary>
        /// Both values change on the shared instance only. Neither reaches the user's settings file
        /// until Save is called.
        /// </summary>
        private void SetMarker(string shape, string image)
        {
            MarkerShape = shape;
            MarkerImage = image;
        }
    }
}
