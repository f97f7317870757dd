using System.Collections.Generic;

namespace Steropes
{
    public abstract partial class ParticleSystem
    {
        /// <summary>
        /// One particle of the system.
        /// </summary>
        private struct Particle
        {
        }

        /// <summary>
        /// The live particles; Initialize creates the queue.
        /// </summary>
        private Queue<Particle> particles;

        /// <summary>
        /// How many particles the system expects to hold at most.
        /// </summary>
        protected int nMaxParticles;

        protected ParticleSystem(Microsoft.Xna.Framework.Game game)
            : base(game)
        {
        }
    }
}
