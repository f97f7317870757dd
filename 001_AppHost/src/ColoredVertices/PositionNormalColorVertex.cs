/*
 * Defines a vertex layout of position, normal and color for XNA geometry. The static constructor
 * builds one shared VertexDeclaration, and every instance returns it through the explicit
 * IVertexType property, so the graphics device can read the layout from the struct type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Physics;
using ColoredVertices;

namespace ColoredVertices
{
    /// <summary>
    /// Vertex with position, normal and color.
    /// </summary>
    internal struct PositionNormalColorVertex : IVertexType
    {
        public Vector3 Position;
        public Vector3 Normal;
        public Color Color;

        /// <summary>
        /// Built once in the static constructor and shared by all instances.
        /// </summary>
        private static readonly VertexDeclaration vertexDeclaration;

        public PositionNormalColorVertex(Vector3 position, Vector3 normal, Color clr)
        {
            Position = position;
            Normal = normal;
            Color = clr;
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
            // Color is left out of the text form.
            return "{Position:" + Position +
                " Normal:" + Normal +
                "}";
        }

        // Vertex declaration, which defines per-vertex data.
        static PositionNormalColorVertex()
        {
            VertexElement[] elements = new VertexElement[3];
            elements[0] = new VertexElement(
                0,
                VertexElementFormat.Vector3,
                VertexElementUsage.Position,
                0);
            // Offset 12 is three 4-byte floats after Position, and Color's offset 24 is 12 plus
            // another Vector3. These offsets follow the field order Position, Normal, Color, so
            // reordering the fields without changing them would misread vertex data.
            elements[1] = new VertexElement(
                12, VertexElementFormat.Vector3,
                VertexElementUsage.Normal, 0);
            elements[2] = new VertexElement(
                24, VertexElementFormat.Color,
                VertexElementUsage.Color, 0);
            vertexDeclaration = new VertexDeclaration(elements);
        }
    }
}
