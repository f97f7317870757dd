using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Core
{
    /// <summary>
    /// The running game and its device. The game sets Game when it is created; components built
    /// without arguments join that game.
    /// </summary>
    public static class GraphicsHelper
    {
        public static Game Game;

        public static GraphicsDevice GetDevice()
        {
            return Game?.GraphicsDevice;
        }
    }
}
