/*
 * A drawable component that does nothing on update and clears the screen to black on every draw.
 */
using Microsoft.Xna.Framework;

namespace DrawableComponents {
	class EmptyDrawableComponent : DrawableGameComponent {
		public EmptyDrawableComponent(Game game) : base(game) { }

		public override void Update(GameTime e) { }
		public override void Draw(GameTime e) { GraphicsDevice.Clear(Color.Black); }
	}
}
