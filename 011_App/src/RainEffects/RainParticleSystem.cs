using Microsoft.Xna.Framework;
using Steropes;

namespace RainEffects
{
    /// <summary>
    /// The rain's particle system, run by the game.
    /// </summary>
    internal class RainParticleSystem : ParticleSystem
    {
        public RainParticleSystem(Game game)
            : base(game)
        {
        }
    }
}
