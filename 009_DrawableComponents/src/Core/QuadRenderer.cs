using Microsoft.Xna.Framework.Graphics;
using VertexTypes;

namespace Core
{
    /// <summary>
    /// Draws a quad, two triangles over four vertices, with Effect.
    /// </summary>
    internal static class QuadRenderer
    {
        public static BasicEffect Effect;

        /// <summary>
        /// The device stand-in keeps no render state, so there is nothing to set up.
        /// </summary>
        public static void Begin()
        {
        }

        public static void DrawQuad(ref PositionVertex[] quad)
        {
            GraphicsHelper.GetDevice().DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, quad.Length, 0, 2);
        }
    }
}
