/*
 * Keeps a viewport that comes from the scissor-rect value when one is set, otherwise from the
 * graphics device. Before the device exists, it falls back to a default viewport. OnLoaded makes
 * this choice, and Initialize runs it once. SetScissorRect alone does not update the stored
 * viewport.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ViewportComponents {
	class ViewportComponent : GameComponents.ComponentBase {
		private Viewport? _ScissorRect = null;
		private Viewport _Viewport;

		public ViewportComponent(Game game) : base(game) { }

		public Viewport? GetScissorRect() { return _ScissorRect; }
		public void SetScissorRect(Viewport? value) { _ScissorRect = value; }
		public Viewport GetViewport() { return _Viewport; }
		/// <summary>
		/// This returns the viewport's width-to-height ratio. For example, 800x600 gives about
		/// 1.333.
		/// </summary>
		public float GetOpacity() { return _Viewport.AspectRatio; }

		private void OnViewportChanged(object sender, EventArgs e) {
			OnLoaded();
		}

		public override void Initialize() {
			OnLoaded();
			base.Initialize();
		}

		protected void OnLoaded() {
			_Viewport = _ScissorRect ?? (Game.GraphicsDevice != null ? Game.GraphicsDevice.Viewport : default(Viewport));
		}
	}
}
