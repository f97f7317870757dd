/*
 * An abstract drawable game component that keeps one Random object, created by the static
 * constructor and shared by every instance and subclass.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
namespace Steropes
{
    public abstract class ParticleSystem : DrawableGameComponent
    {
        /// <summary>
        /// Static, so all particle systems draw from a single sequence.
        /// </summary>
        private static Random random;

        protected ParticleSystem(Game game)
            : base(game)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ParticleSystem()
        {
            random = new Random();
        }
    }
}
