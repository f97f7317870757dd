/*
 * Keeps a scene's progress and index as plain integers behind get and set methods, and announces
 * completion through the Finished event. Restart, Prepare, ResetTimers, LoadContent, Update and
 * Draw have empty bodies.
 */
using Microsoft.Kinect;
using Microsoft.Xna.Framework;
using VertexLayouts;
using Effects;
using Scenes;
using System;

namespace Scenes
{
    internal class GameScene : EffectComponent
    {
        /// <summary>
        /// SetProgress stores any integer as given, with no range check.
        /// </summary>
        private int progress;

        private int index;

        public int GetProgress() { return progress; }

        public void SetProgress(int value) { progress = value; }

        public int GetIndex() { return index; }

        public void SetIndex(int value) { index = value; }

        protected override void LoadContent()
        {
        }

        public event EventHandler Finished;

        public void Restart()
        {
        }

        public void Prepare()
        {
        }

        protected void ResetTimers()
        {
        }

        protected virtual void OnFinished()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            EventHandler handler = Finished;
            if (handler == null) return;
            handler(this, EventArgs.Empty);
        }

        public override void Update(GameTime gameTime)
        {
        }

        public override void Draw(GameTime gameTime)
        {
        }
    }
}
