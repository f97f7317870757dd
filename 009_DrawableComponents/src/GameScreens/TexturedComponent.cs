/*
 * An abstract drawable component that exposes a texture and its width and height through the
 * texture-source interface. Subclasses fill these in through the protected fields. It also keeps
 * its own flag for drawing to a render target, read and written through GetEnabled and SetEnabled.
 * That flag is separate from the inherited Enabled and Visible properties.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Texturing;
using TimedUpdates;
using GameComponents;
using Lifecycle;

namespace GameScreens {
	internal abstract class TexturedComponent : DrawableGameComponent, ITextureSource {
		private bool _DrawToRenderTarget = false;
		protected Texture2D _Texture = null;
		protected int _TextureWidth = 0;
		protected int _TextureHeight = 0;

		protected TexturedComponent(Game game) : base(game) { }

		/// <summary>
		/// These stay null and zero until a subclass assigns the protected fields.
		/// </summary>
		public Texture2D Texture { get => _Texture; }
		public int TextureWidth { get => _TextureWidth; }
		public int TextureHeight { get => _TextureHeight; }

		public bool GetEnabled() { return _DrawToRenderTarget; }
		public void SetEnabled(bool e) { _DrawToRenderTarget = e; }
		
		public override void Initialize() {
			base.Initialize();
		}
		protected virtual void OnEnabledChanged(bool e) { }
		protected override void LoadContent() { }
		protected override void UnloadContent() { }

		public Vector3 GetTilePosition(int ie, int vr) { return Vector3.One; }
	}
}
