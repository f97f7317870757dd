/*
 * When the render state is ready, draws the base texture at full alpha over a full-screen quad
 * using a textured BasicEffect. The base Draw then runs in either case.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Scenes
{
    class MenuScene : Engine.SpriteEffectComponent
    {
        public override void Draw(GameTime e)
        {
            if (Core.RenderState.IsReady())
            {
                Core.QuadRenderer.Begin();
                // The effect is created on the first draw and reused afterwards. Texture and alpha
                // are set again every frame, so the quad shows whatever base.Texture returns at
                // that moment.
                Core.QuadRenderer.Effect =
                   Core.QuadRenderer.Effect ??
                   new BasicEffect(Core.GraphicsHelper.GetDevice()) { TextureEnabled = true };
                Core.QuadRenderer.Effect.Texture = base.Texture;
                Core.QuadRenderer.Effect.Alpha = 1.0f;
                foreach (var apass in Core.QuadRenderer.Effect.CurrentTechnique.Passes)
                {
                    apass.Apply();
                }
                Core.QuadRenderer.DrawQuad(
                   ref QuadBuffers.FullScreen
                );
            }

            base.Draw(e);
        }
    }
}
