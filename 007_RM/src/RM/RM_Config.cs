using System;
using System.IO;

namespace RM
{
    /// <summary>
    /// The manager's settings: the hardware it runs on, where its data is kept and where the games are installed.
    /// </summary>
    public static class RM_Config
    {
        public static Hardware HardwareType = Hardware.All;

        public const int IMPORT_COPY_BUFFER_SIZE = 81920;

        /// <summary>The folder of the manager's tables and patient packages.</summary>
        public static string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarvoRio Manager");

        /// <summary>The folder under which each game's PathForm lies; as built, the repository root.</summary>
        public static string GamesFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
    }

    public enum Hardware
    {
        All,
        GARVORIO_MAGIC_BOX,
        Touch,
    }
}
