/*
 * Exposes six trainings-page texts, three for time to take position and three for colour learning.
 * Each property calls the manager's string table again on every read, so nothing is cached here.
 */
namespace GARMEREL
{
    /// <summary>
    /// The texts of the trainings page's choices, read from the manager's string table.
    /// </summary>
    public static class UiResources
    {
        /// <summary>
        /// Each key string matches its property name; renaming a property does not change the key
        /// it reads.
        /// </summary>
        public static string TxtTimeToTakePositionCourt { get { return RM.Properties.Resources.GetString("TxtTimeToTakePositionCourt"); } }
        public static string TxtTimeToTakePositionMedium { get { return RM.Properties.Resources.GetString("TxtTimeToTakePositionMedium"); } }
        public static string TxtTimeToTakePositionLong { get { return RM.Properties.Resources.GetString("TxtTimeToTakePositionLong"); } }
        public static string TxtColorLearningHigh { get { return RM.Properties.Resources.GetString("TxtColorLearningHigh"); } }
        public static string TxtColorLearningMedium { get { return RM.Properties.Resources.GetString("TxtColorLearningMedium"); } }
        public static string TxtColorLearningLow { get { return RM.Properties.Resources.GetString("TxtColorLearningLow"); } }
    }
}
