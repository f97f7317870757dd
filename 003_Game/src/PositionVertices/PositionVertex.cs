/*
 * Describes a vertex that holds only a position. Its static constructor builds a one-element
 * declaration, and ToString returns an empty string.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PositionVertices
{
    struct PositionVertex : IVertexType
    {
        private static readonly VertexDeclaration _vertexDeclaration;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PositionVertex(Vector3 position)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            return "";
        }

        VertexDeclaration IVertexType.VertexDeclaration { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        { return null; } }

        /// <summary>
        /// Runs once for the type, so every PositionVertex shares the one declaration built here.
        /// </summary>
        static PositionVertex()
        {
            VertexElement[] elements = new VertexElement[1];

            // With one Vector3 at offset 0, each vertex is 12 bytes: three 4-byte floats.
            elements[0] = new VertexElement(0,
                VertexElementFormat.Vector3,
                VertexElementUsage.Position, 0);

            _vertexDeclaration = new VertexDeclaration(elements);
        }
    }
}
