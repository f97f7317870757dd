/*
 * Defines a vertex that carries only a position. The static constructor builds its declaration
 * once, and the interface property hands back that same declaration for every vertex, so the
 * graphics device knows each vertex holds a single Vector3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Runtime.CompilerServices;
namespace VertexLayouts
{
    internal struct PositionVertex : IVertexType
    {
        internal Vector3 position;
        /// <summary>
        /// Assigned only in the static constructor, so it is ready before any instance is used.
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
        public PositionVertex(Vector3 position)
        {
            this.position = position;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return string.Format("{{Position:{0}}}", this.position);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static PositionVertex()
        {
            // One Vector3 at offset 0 gives a 12-byte stride, which matches the struct's only
            // field.
            VertexElement[] array = new VertexElement[] { new VertexElement(0, VertexElementFormat.Vector3, VertexElementUsage.Position, 0) };
            VertexDeclaration = new VertexDeclaration(array);
        }
    }
}
