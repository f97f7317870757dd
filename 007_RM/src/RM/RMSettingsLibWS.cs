namespace RM
{
    public enum PassThrough_CommandEnum
    {
        Launch_Game,
        Launch_LegacyGame,
        Remove_Game,
        Unlock_Game
    }

    /// <summary>
    /// Carries out the game library's commands on a catalogue game: a game is launched through the
    /// same RM_Game.Run a training uses, so it runs linked to the manager.
    /// </summary>
    public static class RMSettingsLibWS
    {
        public static void PassThroughCommandStatic(PassThrough_CommandEnum command, object game)
        {
            RM_Game target = (RM_Game)game;
            switch (command)
            {
                case PassThrough_CommandEnum.Launch_Game:
                case PassThrough_CommandEnum.Launch_LegacyGame:
                    target.Run();
                    break;
                case PassThrough_CommandEnum.Remove_Game:
                    target.Remove();
                    break;
                case PassThrough_CommandEnum.Unlock_Game:
                    // Unlocking shows a hidden game again.
                    target.Hide = false;
                    SaveLoadUtility.SaveGame(target);
                    break;
            }
        }
    }

    public static class SaveLoadUtility
    {
        public static void SaveGame(RM_Game game)
        {
            game.Save();
        }
    }

    /// <summary>Finds the games beside a game in the library's order.</summary>
    public static class DirMovementTool
    {
        /// <summary>
        /// The folder (PathForm) of the game offset places from the game in gameFolder; at either
        /// end of the library, a folder name that names no folder.
        /// </summary>
        public static string GameForm(string gameFolder, int offset)
        {
            var games = RM_Game.GetAllGames();
            int index = games.FindIndex(g => g.PathForm == gameFolder) + offset;
            return index >= 0 && index < games.Count ? games[index].PathForm : gameFolder + offset;
        }
    }
}
