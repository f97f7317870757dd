/*
 * Turns depth off whenever the render state reports ready, then draws the base effect in either
 * case.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Rendering
{
    class RenderPass : Effects.EffectComponent
    {
        public override void Draw(GameTime e)
        {
            if (Core.RenderState.IsReady())
            {
                Core.DepthState.SetDepthEnabled(false);
            }
            base.Draw(e);
        }
    }
}
