// Stand-in for XNA 4.0's graphics types: the device only paints the window's background; nothing else is rendered.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    public class GraphicsDevice
    {
        private readonly Control window;

        internal GraphicsDevice(Control window)
        {
            this.window = window;
        }

        public Viewport Viewport => new Viewport(0, 0, window.ClientSize.Width, window.ClientSize.Height);

        // An event in XNA; the games read it as a flag. This device is never lost.
        public bool DeviceLost => false;

        public void Clear(Color color)
        {
            // Only R, G and B reach the window's background, so alpha is dropped; XNA's
            // Clear(Color) fills the render target and also clears its depth and stencil buffers.
            window.BackColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
        }

        /// <summary>
        /// Draws nothing here; XNA draws from the bound vertex and index buffers.
        /// </summary>
        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex, int numVertices, int startIndex, int primitiveCount) { }
    }

    public struct Viewport
    {
        public Viewport(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public float AspectRatio => Width != 0 && Height != 0 ? Width / (float)Height : 0f;
    }

    public enum PrimitiveType
    {
        TriangleList,
    }

    public class Texture2D
    {
        internal Texture2D() { }

        public Texture2D(GraphicsDevice graphicsDevice, int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public class Model
    {
        internal Model() { }

        /// <summary>
        /// Always empty here; a model loaded in XNA lists its meshes.
        /// </summary>
        public ReadOnlyCollection<ModelMesh> Meshes { get; } = new ReadOnlyCollection<ModelMesh>(new ModelMesh[0]);
    }

    public sealed class ModelMesh
    {
        internal ModelMesh() { }

        public ReadOnlyCollection<Effect> Effects { get; } = new ReadOnlyCollection<Effect>(new Effect[0]);
    }

    public class Effect
    {
        protected Effect(GraphicsDevice graphicsDevice) { }

        public EffectTechnique CurrentTechnique { get; } = new EffectTechnique();
    }

    public sealed class EffectTechnique
    {
        internal EffectTechnique() { }

        public EffectPass[] Passes { get; } = { new EffectPass() };
    }

    public sealed class EffectPass
    {
        internal EffectPass() { }

        /// <summary>
        /// Does nothing here; XNA sets the pass's shaders and states on the device.
        /// </summary>
        public void Apply() { }
    }

    public class BasicEffect : Effect
    {
        public BasicEffect(GraphicsDevice device) : base(device) { }

        public bool TextureEnabled { get; set; }
        public Texture2D Texture { get; set; }
        public float Alpha { get; set; } = 1f;
        public Vector3 AmbientLightColor { get; set; }
        public Vector3 EmissiveColor { get; set; }
        public Vector3 SpecularColor { get; set; } = Vector3.One;
    }

    public interface IVertexType
    {
        VertexDeclaration VertexDeclaration { get; }
    }

    public class VertexDeclaration
    {
        private readonly VertexElement[] elements;

        public VertexDeclaration(params VertexElement[] elements)
        {
            this.elements = (VertexElement[])elements.Clone();
            VertexStride = elements.Select(e => e.Offset + Size(e.VertexElementFormat)).DefaultIfEmpty(0).Max();
        }

        public int VertexStride { get; }

        public VertexElement[] GetVertexElements() => (VertexElement[])elements.Clone();

        private static int Size(VertexElementFormat format)
        {
            switch (format)
            {
                case VertexElementFormat.Vector2: return 8;
                case VertexElementFormat.Vector3: return 12;
                case VertexElementFormat.Vector4: return 16;
                default: return 4;
            }
        }
    }

    public struct VertexElement
    {
        public VertexElement(int offset, VertexElementFormat elementFormat, VertexElementUsage elementUsage, int usageIndex)
        {
            Offset = offset;
            VertexElementFormat = elementFormat;
            VertexElementUsage = elementUsage;
            UsageIndex = usageIndex;
        }

        public int Offset { get; set; }
        public VertexElementFormat VertexElementFormat { get; set; }
        public VertexElementUsage VertexElementUsage { get; set; }
        public int UsageIndex { get; set; }
    }

    public enum VertexElementFormat
    {
        Single,
        Vector2,
        Vector3,
        Vector4,
        Color,
        Short2,
    }

    public enum VertexElementUsage
    {
        Position,
        Color,
        TextureCoordinate,
        Normal,
    }
}
