/*
 * Loads one fixed entity model through the game's shared content manager and passes it to the
 * animated-model base for setup. When the base reports that an animation has finished, subscribers
 * to Completed are told first, with the animation's name attached, and then the base's own
 * handling runs. Update and effect-parameter setup forward to the base unchanged.
 */
using System;

using AnimatedModels;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GameContent;
using ModelScenes;


namespace Game.Animation
{
	internal partial class AnimatedActor : AnimatedModelBase
    {
        #region Properties
        public event EventHandler Completed;

        public AnimationState State { get; set; }
        #endregion

        #region Methods
        #region Loader
        protected override void SetModel(Model e)
        {
            base.SetModel(e);
        }

        protected override void LoadContent()
        {
            base.LoadContent();

            // The asset path is fixed, so every actor built from this class gets the same model.
            // The base's LoadContent runs first.
            var model = GameMain.ContentManager.Load<Model>("Models/Entities/FullEntity");
            SetModel(model);
        }
        #endregion

        #region General
        public void Reset()
        {
        }

        public void Blend(Single e, Boolean o)
        {
        }

        protected override void AnimationFinished(String e)
        {
            // With no subscribers the event is skipped, but the base still handles the finish.
            if (Completed != null)
            {
                // Completed is declared as a plain EventHandler, so handlers that need the
                // finished animation's name must cast the args to AnimationEventArgs and read
                // Temp.
                Completed(this, new AnimationEventArgs() { Temp = e });
            }

            base.AnimationFinished(e);
        }
        #endregion

        #region Pipeline
        public override void Update(GameTime e)
        {
            base.Update(e);
        }

        protected override void SetEffectParameters(ModelMesh e, Effect o, Int32 ab, Int32 ac)
        {
            base.SetEffectParameters(e, o, ab, ac);
        }

        public override void Draw(GameTime e)
        {
        }
        #endregion
		#endregion
	}
}
