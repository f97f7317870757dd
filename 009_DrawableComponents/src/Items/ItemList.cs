using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Items
{
    class ItemList : Loading.LoadingScene
    {
        public void OnItemChanged(Controls.SceneTransition e, Controls.SceneTransition o)
        {
            switch (e)
            {
                case Controls.SceneTransition.Idle:
                    // Idle only reconciles playback with visibility: playing while hidden stops,
                    // and stopped while shown starts.
                    if (base.IsPlaying() && !base.IsShown())
                    {
                        base.SetPlaying(false);
                    }
                    else if (!base.IsPlaying() && base.IsShown())
                    {
                        base.SetPlaying(true);
                    }
                    break;
                case Controls.SceneTransition.Begin:
                    this.SetHighlighted(true);
                    this.SetSelected(false);
                    break;
                case Controls.SceneTransition.End:
                    this.SetHighlighted(false);
                    this.SetSelected(true);
                    break;
            }
        }

        public override void Update(GameTime e)
        {
            base.Update(e);
            float elapsed, duration;
            this.GetProgress(out elapsed, out duration);
            // Weight eases from the current weight toward the duration in seconds. With elapsed 1
            // and duration 4, t = 0.25. The clamp holds t in [0, 1] even when elapsed runs past
            // duration; with no duration the weight reaches its target at once.
            this.SetWeight(
               MathHelper.Lerp(
                  base.GetCurrentWeight(),
                  (float)this.GetDuration().TotalSeconds,
                  duration > 0 ? MathHelper.Clamp(elapsed / duration, 0, 1) : 1
               )
            );
        }

        public override void Draw(GameTime e)
        {
            // Clearing to transparent with depth 1 and stencil 0 before the base draw stops
            // earlier frames from showing through.
            Core.RenderState.Clear(Core.GraphicsHelper.GetDevice(), Color.Transparent, 1.0f, 0);
            base.Draw(e);
        }
    }
}
