using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Debugging
{
    internal static class DebugDraw
    {
        /// <summary>
        /// Marks a point in a 0xRRGGBB colour. The device stand-in draws no points, so nothing shows.
        /// </summary>
        public static void DrawPoint(GraphicsDevice device, int color, Vector3 position, float size)
        {
        }
    }
}
