using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Entities
{
    partial class MovableEntity
    {
        private Vector3 axisX;
        private Vector3 axisY;
        private Vector3 axisZ;
        private Vector3 translation;
        internal Vector3 projectedX;
        internal Vector3 projectedY;
        private Vector3 projectedZ;
        private Vector3 projectedOrigin;
        private Texture2D primaryTexture;
        private Texture2D secondaryTexture;
        internal Vector2 aspectScale;
        private Matrix clipMatrix;
        private Matrix worldMatrix;
        private Matrix viewProjection;
        private Matrix worldViewProjection;

        public Texture2D PrimaryTexture { get; set; }

        public Texture2D SecondaryTexture { get; set; }

        /// <summary>
        /// The quad's vertices and buffers live on the device; the device stand-in holds none.
        /// </summary>
        private void UpdateVertices()
        {
        }

        private void UpdateBuffers()
        {
        }

        private Vector3 ProjectAxis(Vector3 axis)
        {
            return Project(axis, this.worldViewProjection);
        }

        private Vector3 ProjectOrigin(Matrix matrix)
        {
            return Project(Vector3.Zero, matrix);
        }

        /// <summary>
        /// Transforms the point as a row vector and divides by w, giving x and y in [-1, 1] and
        /// the depth in [0, 1] for points inside the view.
        /// </summary>
        private static Vector3 Project(Vector3 p, Matrix m)
        {
            float w = p.X * m.M14 + p.Y * m.M24 + p.Z * m.M34 + m.M44;
            return new Vector3(
               (p.X * m.M11 + p.Y * m.M21 + p.Z * m.M31 + m.M41) / w,
               (p.X * m.M12 + p.Y * m.M22 + p.Z * m.M32 + m.M42) / w,
               (p.X * m.M13 + p.Y * m.M23 + p.Z * m.M33 + m.M43) / w);
        }
    }
}
