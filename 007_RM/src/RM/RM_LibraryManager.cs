using System.Collections.Generic;
using System.Linq;
using GarvoRio_Manager;

namespace RM
{
    /// <summary>
    /// What the statistics page lists: the trainings, games and levels of the results of the patient
    /// whose statistics are open (RM_Patient.actualPatient).
    /// </summary>
    public static class RM_LibraryManager
    {
        public static List<RM_BiofeedbackTraining> GetBiofeedbackTrainingsListToDisplay()
        {
            return RM_Patient.actualPatient == null ? new List<RM_BiofeedbackTraining>() : RM_Patient.actualPatient.BiofeedbackTrainings.ToList();
        }

        /// <summary>Each game once, as first played.</summary>
        public static List<RM_BiofeedbackGameGlobal> GetBiofeedbackGamesListToDisplay()
        {
            return GetBiofeedbackTrainingsListToDisplay().SelectMany(t => t.BiofeedbackGamesGlobal)
                .GroupBy(g => g.IdGameGlobal).Select(g => g.First()).ToList();
        }

        public static List<RM_BiofeedbackLevel> GetBiofeedbackLevelsListToDisplay()
        {
            return GetBiofeedbackTrainingsListToDisplay().SelectMany(t => t.BiofeedbackGamesGlobal)
                .SelectMany(g => g.BiofeedbackGameUses).SelectMany(u => u.BiofeedbackLevels).ToList();
        }
    }

    /// <summary>The manager's options.</summary>
    public static class RM_Options
    {
        /// <summary>Reads the manager's texts in the language of the user interface.</summary>
        public static void LoadString()
        {
            Properties.Resources.Culture = System.Globalization.CultureInfo.CurrentUICulture;
        }
    }

    public static class RM_LanguageManager
    {
        /// <summary>Set while the code itself changes a selection, so that handlers can tell it from the user's.</summary>
        public static bool ProgrammaticChange { get; set; }
    }
}
