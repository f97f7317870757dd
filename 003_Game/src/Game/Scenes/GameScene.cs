/*
 * A GameFramework menu screen exposing Shown and Hidden events alongside Show and Hide calls; its
 * Update and Draw overrides do not call the base versions, so the base per-frame work does not run
 * through them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SteropesPipelineRuntime;

namespace Game.Scenes
{
    class GameScene : GameFramework.MenuScreen
    {
        public event EventHandler Shown;
        public event EventHandler Hidden;
        public void Show()
        {
        }
        
        public void Hide()
        {
        }
        
        private void RaiseShown()
        {
        }
        
        private void RaiseHidden()
        {
        }
        
        public override void Update(GameTime e)
        {
        }
        
        public override void Draw(GameTime e)
        {
        }
    }
}
