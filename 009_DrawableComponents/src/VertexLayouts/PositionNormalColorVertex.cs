/*
 * Describes a vertex with a position, a normal and a color. One shared VertexDeclaration, reached
 * through IVertexType, tells XNA how the struct is laid out in memory.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace VertexLayouts
{
    internal struct PositionNormalColorVertex : IVertexType
    {
        public Vector3 Position;

        public Vector3 Normal;

        public Color Color;

        /// <summary>
        /// Offsets follow the field order: Position fills bytes 0–11 as three floats, Normal fills
        /// 12–23, and the packed 4-byte Color starts at 24, so each vertex is 28 bytes. Reordering
        /// the fields means changing these offsets.
        /// </summary>
        private static readonly VertexDeclaration vertexDeclaration = new VertexDeclaration(new VertexElement[3]
        {
            new VertexElement(0, VertexElementFormat.Vector3,
            VertexElementUsage.Position, 0),
            new VertexElement(12, VertexElementFormat.
            Vector3, VertexElementUsage.Normal, 0),
            new  VertexElement(24, VertexElementFormat.Color,  VertexElementUsage.Color, 0)
        });

        /// <summary>
        /// The explicit interface implementation makes this layout reachable only through an
        /// IVertexType reference.
        /// </summary>
        VertexDeclaration IVertexType.VertexDeclaration
        {
            get { return vertexDeclaration; }
        }

        public PositionNormalColorVertex(Vector3 position, Vector3 normal, Color color)
        {
            Position = position;
            Normal = normal;
            Color = color;
        }

        public override string ToString()
        {
            return "(" + Position + ", " + Normal + ", " + Color + ")";
        }
    }
}
