/*
 * A droplet whose size and power are fixed at construction and whose position is replaced on each
 * Update call.
 */
using Microsoft.Xna.Framework;
using Fluid.Rendering;

namespace Oarsman
{
    public class OarDroplet : IDroplet
    {
        private float life = 0.15f;
        private float progress;
        public Vector3 Position { get; private set; }
        public float Size { get; private set; }
        public float Power { get; private set; }
        public OarDroplet(float size, float power)
        {
            this.Size = size;
            this.Power = power;
        }

        public void Update(Vector3 position)
        {
            this.Position = position;
            // Progress grows by 1 per call, or by 0.2 while paused. For example, five paused calls
            // advance it as far as one normal call.
            progress += (RuntimeConfig.IsPaused)? 0.2f:1;
        }
    }
}
