/*
 * Fades a quad out over a set number of updates and raises Finished when the fade ends. Start
 * resets the counter and turns the component on. Each Update then counts one frame, raises
 * Finished once the count reaches CurrentFrame, and sets the effect's alpha from the frames left.
 * Draw renders the quad between Begin and End. Start, Update and Draw each reload content first if
 * the graphics device was lost.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Scenes
{

    internal partial class AnimatedComponent : SceneBase
    {
        private int currentFrame;
        /// <summary>
        /// Counts updates since Start, while CurrentFrame holds the length of the fade. The
        /// property named FrameCount exposes this counter.
        /// </summary>
        private int frameCount;

        public int CurrentFrame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.currentFrame;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.currentFrame = value;
            }
        }

        public int FrameCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.frameCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.frameCount = value;
            }
        }

        public event EventHandler Finished;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start()
        {
            if (base.Game.GraphicsDevice.DeviceLost)
            {
                this.LoadContent();
            }
            // Resetting the counter restarts the fade at alpha 1.
            this.frameCount = 0;
            this.Enabled = true;
            this.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Advance()
        {
            if (this.Finished != null)
            {
                // The handler is copied to a local, so a subscriber removed between the null check
                // and the call cannot cause a null invocation.
                EventHandler handler = this.Finished;
                if (handler != null)
                {
                    handler(this, new EventArgs());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Update(GameTime gameTime)
        {
            if (base.Game.GraphicsDevice.DeviceLost)
            {
                this.LoadContent();
            }
            this.frameCount++;
            // The test is >=, so with CurrentFrame 30, Finished fires on the 30th update and again
            // on every update after it until the component is stopped.
            if (this.frameCount >= this.CurrentFrame)
            {
                this.Advance();
            }
            // Alpha falls linearly from 1 to 0. For example, CurrentFrame 30 and frameCount 15
            // give 0.5. It stays at 0 past the end, and at once when CurrentFrame is 0.
            this.effect.Alpha = Math.Max(0f, ((float) (this.CurrentFrame - this.frameCount)) / this.CurrentFrame);
            base.Update(gameTime);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnFinished()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw(GameTime gameTime)
        {
            if (base.Game.GraphicsDevice.DeviceLost)
            {
                this.LoadContent();
            }
            this.Begin();
            // Draws two triangles from four vertices starting at index 0, which forms one quad.
            base.Game.GraphicsDevice.DrawIndexedPrimitives(PrimitiveType.TriangleList, 0, 0, 4, 0, 2);
            this.End();
            base.Draw(gameTime);
        }
    }
}
