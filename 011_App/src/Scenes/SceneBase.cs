using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Scenes
{
    /// <summary>
    /// Base of the game's scenes: a component of the running game that draws through one BasicEffect.
    /// </summary>
    internal abstract class SceneBase : DrawableGameComponent
    {
        /// <summary>
        /// The game that the scenes made next join, named by the program's GameHost.
        /// </summary>
        internal static Game Host;

        protected BasicEffect effect;

        protected SceneBase()
            : base(Host)
        {
        }

        protected override void LoadContent()
        {
            this.effect = new BasicEffect(this.GraphicsDevice);
        }

        protected void Begin()
        {
            foreach (EffectPass pass in this.effect.CurrentTechnique.Passes)
            {
                pass.Apply();
            }
        }

        protected void End()
        {
        }
    }
}
