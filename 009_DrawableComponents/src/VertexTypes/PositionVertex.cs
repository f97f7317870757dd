/*
 * Describes a vertex that holds only a position, one Vector3 in bytes 0–11. A static
 * VertexDeclaration, exposed through IVertexType, gives XNA that layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace VertexTypes
{
    internal struct PositionVertex : IVertexType
    {
        private static readonly VertexDeclaration vertexDeclaration = new
            VertexDeclaration(new VertexElement[1]
        { new VertexElement(0, VertexElementFormat.Vector3, VertexElementUsage.Position, 0) });

        /// <summary>
        /// Because this field is private, only the constructor sets it, and code outside the struct
        /// cannot read it directly.
        /// </summary>
        private Vector3 Position;

        VertexDeclaration IVertexType.VertexDeclaration
        {
            get { return vertexDeclaration; }
        }

        public PositionVertex(Vector3 position)
        {
            Position = position;
        }

        public override string ToString()
        {
            return "(" + Position + ")";
        }
    }
}
