using Microsoft.Xna.Framework;
using VertexTypes;

namespace Scenes
{
    internal static class QuadBuffers
    {
        /// <summary>
        /// Corners of the whole screen in clip space.
        /// </summary>
        public static PositionVertex[] FullScreen =
        {
            new PositionVertex(new Vector3(-1, -1, 0)),
            new PositionVertex(new Vector3(1, -1, 0)),
            new PositionVertex(new Vector3(-1, 1, 0)),
            new PositionVertex(new Vector3(1, 1, 0))
        };
    }
}
