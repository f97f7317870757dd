/*
 * Defines a scene component derived from EffectComponent whose LoadContent override loads nothing.
 */
using Microsoft.Kinect;
using Microsoft.Xna.Framework.Input;
using VertexLayouts;
using Effects;
using Scenes;

namespace Loading
{
    internal class LoadingScene : EffectComponent
    {
        protected override void LoadContent()
        {
        }
    }
}
