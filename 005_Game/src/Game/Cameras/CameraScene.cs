/*
 * Camera scene built on GameScene that overrides its load, update and draw pipeline steps and
 * exposes a Zoom value.
 */
using System;

using Scenes;

using Microsoft.Xna.Framework;


namespace Game.Cameras
{
    internal class CameraScene : GameScene
    {
        public Single Zoom
        {
            get
            {
                // Zoom reads as zero whatever value was last assigned.
                return 0;
            }
            set
            {

            }
        }

        #region Pipeline
        protected override void LoadContent()
        {
          
        }

        public override void Update(GameTime e)
        {

        }

        public override void Draw(GameTime e)
        {

        }
        #endregion
    }
}
