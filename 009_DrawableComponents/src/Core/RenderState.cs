using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Core
{
    internal static class RenderState
    {
        /// <summary>
        /// Drawing is possible once the game has its graphics device.
        /// </summary>
        public static bool IsReady()
        {
            return GraphicsHelper.GetDevice() != null;
        }

        /// <summary>
        /// The device stand-in has no depth or stencil buffer, so only the colour is cleared.
        /// </summary>
        public static void Clear(GraphicsDevice device, Color color, float depth, int stencil)
        {
            device.Clear(color);
        }
    }
}
