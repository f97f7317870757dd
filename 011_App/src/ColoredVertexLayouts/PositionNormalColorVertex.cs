/*
 * Defines a vertex with a position, a normal and a color, plus one declaration that tells the
 * graphics device where each field sits. The static constructor builds that declaration once, and
 * the interface property returns it for every vertex.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.CompilerServices;
namespace ColoredVertexLayouts
{
    internal struct PositionNormalColorVertex : IVertexType
    {
        internal Vector3 position;
        internal Vector3 normal;
        internal Color color;
        /// <summary>
        /// Set only by the static constructor, so every instance reports the same declaration.
        /// </summary>
        internal static VertexDeclaration VertexDeclaration;
        VertexDeclaration IVertexType.VertexDeclaration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return VertexDeclaration;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PositionNormalColorVertex(Vector3 position, Vector3 normal, Color color)
        {
            this.position = position;
            this.normal = normal;
            this.color = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return string.Format("{{Position:{0} Normal:{1} Color:{2}}}", this.position, this.normal, this.color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PositionNormalColorVertex()
        {
            // The offsets follow the field sizes. Two 12-byte Vector3 values come first, then a
            // 4-byte Color, which gives a 28-byte stride. Reordering the fields would break the
            // match with these offsets.
            VertexElement[] array = new VertexElement[] { new VertexElement(0, VertexElementFormat.Vector3, VertexElementUsage.Position, 0), new VertexElement(12, VertexElementFormat.Vector3, VertexElementUsage.Normal, 0), new VertexElement(24, VertexElementFormat.Color, VertexElementUsage.Color, 0) };
            VertexDeclaration = new VertexDeclaration(array);
        }
    }
}
