using System;
using Microsoft.Xna.Framework.Graphics;
using ModelScenes;

namespace AnimatedModels
{
    /// <summary>
    /// Model screen whose model plays animations. Subclasses hear when an animation finishes and
    /// may set each mesh effect's parameters before it draws.
    /// </summary>
    internal class AnimatedModelBase : ModelScene
    {
        protected virtual void AnimationFinished(String e)
        {
        }

        protected virtual void SetEffectParameters(ModelMesh e, Effect o, Int32 ab, Int32 ac)
        {
        }
    }

    internal class AnimationState
    {
    }

    internal class AnimationEventArgs : EventArgs
    {
        public String Temp { get; set; }
    }
}
