/*
 * Draw calls the base draw, then SetEffectParameters, then the parameterless Draw. Both hooks are
 * empty here, so output comes only from subclasses that override them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sprites
{
    class SpriteComponent : DrawableGameComponent, Texturing.ITextureSource
    {
        public SpriteComponent(Game game) : base(game) { }

        protected override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Draw(GameTime e)
        {
            base.Draw(e);
            SetEffectParameters(ref e);
            this.Draw();
        }

        protected virtual void SetEffectParameters(ref GameTime e)
        {
        }

        protected virtual void Draw()
        {
        }

        public int GetSpriteWidth()
        {
            return this.TextureWidth;
        }

        public int GetSpriteHeight()
        {
            return this.TextureHeight;
        }

        /// <summary>
        /// These get-only properties are never assigned here, so both read 0. GetSpriteWidth and
        /// GetSpriteHeight return them unchanged.
        /// </summary>
        public int TextureWidth { get; }
        public int TextureHeight { get; }
        public virtual Texture2D Texture { get; }
    }
}
