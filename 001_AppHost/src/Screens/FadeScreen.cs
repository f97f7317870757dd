/*
 * A game screen that stores an integer progress and duration and raises a Finished event. Setting
 * the progress resets the duration to -1 and fires Finished at once through NotifyFinished and
 * OnFinished. Reset and Start have empty bodies, and update, draw and content loading defer to the
 * base screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SteropesPipelineRuntime;
using ScreenManagement;

namespace Screens
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    internal class FadeScreen: GameScreen
    {
        private int mProgress;
        /// <summary>
        /// Reads -1 after any SetProgress call until SetDuration stores a new value.
        /// </summary>
        private int mDuration;

        protected override void LoadContent()
        {
            base.LoadContent();
        }

        #region Finished Members

        protected virtual void OnFinished()
        {
            // With no subscribers nothing happens. Handlers receive this screen as sender and null
            // event args.
            if (Finished != null)
                Finished(this, null);
        }

        #endregion

        #region Progress Members

        public void Reset()
        {
        }

        /// <summary>
        /// The value stored by SetProgress.
        /// </summary>
        public int Progress()
        {
            return mProgress;
        }

        public event System.EventHandler Finished;

        #endregion

        #region Duration Members

        /// <summary>
        /// Stores the progress and sets the duration back to -1, so Duration reads -1 until
        /// SetDuration is called again.
        /// </summary>
        public void SetProgress(int value)
        {
            mProgress = value;
            // The duration is cleared before notifying, so handlers already see -1. For example,
            // SetDuration(500) then SetProgress(10) makes Duration() return -1 inside the handler
            // and afterwards.
            mDuration = -1;
            NotifyFinished();
        }

        public int Duration()
        {
            return mDuration;
        }

        public void SetDuration(int i)
        {
            // Any int is stored as given, negatives included.
            mDuration = i;
        }
        #endregion

        #region Start Members

        public void Start()
        {
        }
        #endregion

        #region Notify Members

        protected void NotifyFinished()
        {
            // Derived classes can override OnFinished to change what finishing does.
            OnFinished();
        }
        #endregion

        #region Update Members

        public override void Update(Microsoft.Xna.Framework.GameTime gameTime)
        {
            base.Update(gameTime);
        }
        #endregion

        #region Draw Members

        public override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {
            base.Draw(gameTime);
        }
        #endregion
    }
}
