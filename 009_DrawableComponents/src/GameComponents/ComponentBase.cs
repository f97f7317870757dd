/*
 * Shared base for the matrix and viewport components, adding no behaviour of its own.
 */
using Microsoft.Xna.Framework;

namespace GameComponents {
	class ComponentBase : GameComponent {
		public ComponentBase(Game game) : base(game) { }
	}
}
