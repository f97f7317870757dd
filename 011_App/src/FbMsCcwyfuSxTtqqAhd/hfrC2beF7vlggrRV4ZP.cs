using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FbMsCcwyfuSxTtqqAhd
{
    /// <summary>
    /// The obfuscator's call proxy for the game's graphics device.
    /// </summary>
    internal static class hfrC2beF7vlggrRV4ZP
    {
        internal static GraphicsDevice ApvLdxeDQL(Game game)
        {
            return game.GraphicsDevice;
        }
    }
}
