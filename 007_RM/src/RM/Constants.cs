namespace RM
{
    public static class Constants
    {
        /// <summary>
        /// Games the manager treats apart. No game of the catalogue (TabSoftwareGames) has this type.
        /// </summary>
        public enum RM_GameType
        {
            GameTypeColorLearning = 0,
        }
    }
}
