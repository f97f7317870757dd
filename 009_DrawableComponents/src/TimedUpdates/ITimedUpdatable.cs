/*
 * Contract for objects advanced by a tick that receives the game's timing.
 */
using Microsoft.Xna.Framework;

namespace TimedUpdates {
	interface ITimedUpdatable {
		void Tick(GameTime e);
	}
}
