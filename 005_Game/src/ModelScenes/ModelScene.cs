using Microsoft.Xna.Framework.Graphics;

namespace ModelScenes
{
    /// <summary>
    /// Screen that shows a model.
    /// </summary>
    internal class ModelScene : Effects.EffectComponent
    {
        protected Model model;

        protected virtual void SetModel(Model e)
        {
            model = e;
        }
    }
}
