/*
 * Position-only vertex layout for XNA geometry. The static constructor builds a single-element
 * declaration, a Vector3 position at byte offset 0, and the explicit IVertexType property returns
 * that shared declaration for every instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runtime;


namespace VertexFormats
{
    #region Vertex

    /// <summary>
    /// Vertex struct for position-only geometry.
    /// </summary>
    internal struct PositionVertex : IVertexType
    {
        public Vector3 Position;

        /// <summary>
        /// Created once by the static constructor.
        /// </summary>
        private static readonly VertexDeclaration vertexDeclaration;

        public PositionVertex(Vector3 position)
        {
            this.Position = position;
        }

        VertexDeclaration IVertexType.VertexDeclaration
        {
            get
            {
                return vertexDeclaration;
            }
        }

        public override string ToString()
        {
            return "{Position:" + Position + "}";
        }

        static PositionVertex()
        {
            VertexElement[] elements = new VertexElement[1];
            // Offset 0 with a single Vector3 element gives a 12-byte vertex.
            elements[0] = new VertexElement(0, VertexElementFormat.Vector3, VertexElementUsage.Position, 0);
            vertexDeclaration = new VertexDeclaration(elements);
        }
    }
    #endregion
}
