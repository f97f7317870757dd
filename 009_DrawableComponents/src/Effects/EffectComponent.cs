using System;
using Microsoft.Xna.Framework;

namespace Effects
{
    /// <summary>
    /// Screen of the running game. While playing it counts the time played against its duration;
    /// it can be highlighted and selected, and carries a weight that subclasses ease.
    /// </summary>
    public class EffectComponent : DrawableGameComponent
    {
        private bool playing;
        private bool highlighted;
        private bool selected;
        private TimeSpan elapsed;
        private TimeSpan duration;
        private float weight;

        public EffectComponent() : base(Core.GraphicsHelper.Game) { }

        public bool IsPlaying() { return playing; }

        public void SetPlaying(bool value) { playing = value; }

        public bool IsShown() { return Visible; }

        public void SetHighlighted(bool value) { highlighted = value; }

        public void SetSelected(bool value) { selected = value; }

        public void GetProgress(out float elapsed, out float duration)
        {
            elapsed = (float)this.elapsed.TotalSeconds;
            duration = (float)this.duration.TotalSeconds;
        }

        public TimeSpan GetDuration() { return duration; }

        public float GetCurrentWeight() { return weight; }

        public void SetWeight(float value) { weight = value; }

        public override void Update(GameTime gameTime)
        {
            if (playing)
            {
                elapsed += gameTime.ElapsedGameTime;
            }
        }
    }
}
