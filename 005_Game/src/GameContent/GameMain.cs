using Microsoft.Xna.Framework.Content;

namespace GameContent
{
    /// <summary>
    /// The running game's content, set by the game when it is created.
    /// </summary>
    internal static class GameMain
    {
        public static ContentManager ContentManager;
    }
}
