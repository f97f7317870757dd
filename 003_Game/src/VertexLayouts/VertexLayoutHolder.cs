/*
 * Builds one shared vertex declaration of five packed elements that a struct with matching fields
 * can use to draw.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace VertexLayouts
{
    internal struct VertexLayoutHolder
    {
        internal static readonly VertexDeclaration Declaration;

        static VertexLayoutHolder()
        {
            // Offsets run back to back: Short2 takes 4 bytes, each Vector3 12, Color 4 and Single
            // 4, so the stride is 36.
            VertexElement[] elements = new VertexElement[5];

            elements[0] = new VertexElement(0,
                VertexElementFormat.Short2,
                VertexElementUsage.Position, 0);

            // A second Position element is told apart by usage index 1; the first uses index 0.
            elements[1] = new VertexElement(4,
                VertexElementFormat.Vector3,
                VertexElementUsage.Position, 1);

            elements[2] = new VertexElement(16,
                VertexElementFormat.Vector3,
                VertexElementUsage.Normal, 0);

            elements[3] = new VertexElement(28,
                VertexElementFormat.Color,
                VertexElementUsage.Color, 0);

            // The last element starts at 32 (28 + 4) and ends at byte 36.
            elements[4] = new VertexElement(32,
                VertexElementFormat.Single,
                VertexElementUsage.TextureCoordinate, 0);

            Declaration = new VertexDeclaration(elements);
        }
    }
}
