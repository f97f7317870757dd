/*
 * Extends the loading scene with public ProgressChanged and Completed events and public Play and
 * Stop methods. Advance, Complete, Update and Draw have empty bodies, and nothing here raises
 * either event.
 */
using Microsoft.Kinect;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using Loading;

namespace Menus
{
    internal class MenuScene : LoadingScene
    {
        public event EventHandler ProgressChanged;

        public event EventHandler Completed;

        public void Play()
        {
        }

        public void Stop()
        {
        }

        private void Advance()
        {
        }

        private void Complete()
        {
        }

        public override void Update(GameTime gameTime)
        {
        }

        public override void Draw(GameTime gameTime)
        {
        }
    }
}
