/*
 * Builds a shared declaration for an interleaved vertex with five elements. It has no fields of
 * its own, so it only describes how some buffer's data is laid out.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.CompilerServices;
namespace ExtendedVertexLayouts
{
    internal struct ExtendedVertexElements
    {
        internal static VertexDeclaration VertexDeclaration;


        [MethodImpl(MethodImplOptions.NoInlining)]
        static ExtendedVertexElements()
        {
            // Usage index 1 tells the second Position apart from the first, Short2 one. The
            // offsets 0, 4, 16, 28 and 32 follow the sizes 4, 12, 12, 4 and 4, giving a 36-byte
            // stride.
            VertexElement[] elements = new VertexElement[] { new VertexElement(0, VertexElementFormat.Short2, VertexElementUsage.Position, 0), new VertexElement(4, VertexElementFormat.Vector3, VertexElementUsage.Position, 1), new VertexElement(16, VertexElementFormat.Vector3, VertexElementUsage.Normal, 0), new VertexElement(28, VertexElementFormat.Color, VertexElementUsage.Color, 0), new VertexElement(32, VertexElementFormat.Single, VertexElementUsage.TextureCoordinate, 0) };
            VertexDeclaration = new VertexDeclaration(elements);
        }
    }
}
