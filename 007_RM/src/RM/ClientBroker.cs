using System.Collections.Generic;

namespace RM
{
    /// <summary>The manager's state as the shopping replay asks for it.</summary>
    public class ClientBroker
    {
        public static readonly ClientBroker Instance = new ClientBroker();

        // The game chosen in the game library
        public int GetPaientGameId()
        {
            return App.SelectedGame.IdGame;
        }
    }

    /// <summary>The parameters of the catalogue's games.</summary>
    public static class RM_GameParameter
    {
        public static IEnumerable<RM_GameParam> GetParametersByGame(int idGame)
        {
            return RM_Game.GetGameByIdV3(idGame).Params;
        }
    }
}
