/*
 * A droplet that keeps the position it was constructed with and starts with equal size and power.
 * Advance takes a duration but changes no state.
 */
using Microsoft.Xna.Framework;

namespace Fluid.Droplets
{
    class MistDroplet : IDroplet
    {
        private float scale = 0.15f;

        public float Radius;

        private float pulse;

        private float phase;

        public Vector3 Position { get; private set; }

        public float Size { get; private set; }

        public float Power { get; private set; }

        /// <param name="position">The initial position</param>
        /// <param name="size">The initial size</param>
        public MistDroplet(Vector3 position, float size)
        {
            Position = position;
            // Power starts out equal to Size. Both setters are private, so only this class can
            // change either value afterward.
            this.Size = this.Power = size;
        }

        public void Advance(float duration)
        {
        }
    }

}
