/*
 * Forms an abstract particle component that runs inside XNA's game loop. Initialize creates the
 * particle queue before base initialization runs. The loading, update, vertex, billboard,
 * render-state, camera and add-particle methods shown here have empty bodies.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Steropes
{
    public abstract partial class ParticleSystem : DrawableGameComponent
    {
        /// <summary>
        /// The queue must exist before base.Initialize, because DrawableGameComponent's Initialize
        /// goes on to call LoadContent, and later steps expect the queue.
        /// </summary>
        public override void Initialize()
        {
            // Passing nMaxParticles as the capacity sizes the queue's storage up front. A negative
            // value makes the Queue constructor throw ArgumentOutOfRangeException.
            particles = new Queue<Particle>(nMaxParticles);

            // Called last so the queue already exists when the base class triggers content
            // loading.
            base.Initialize();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void LoadContent()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateParticle()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Update(GameTime gameTime)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateVertices()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetBillboards()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Draw(GameTime gameTime)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetRenderStates()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetCamera(Matrix view, Matrix projection)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddParticle(Vector3 position, Vector3 velocity)
        {
        }

        /// <summary>
        /// Static, so one generator serves every particle system instead of each instance seeding
        /// its own.
        /// </summary>
        private static Random rand = new Random();
    }
}
