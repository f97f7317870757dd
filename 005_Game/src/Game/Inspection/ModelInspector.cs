/*
 * Before a model goes to the ModelScene base, the ambient, emissive and specular colors of every
 * BasicEffect on every mesh are set to zero, which removes those terms from its shading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ModelScenes;


namespace Game.Inspection
{
	internal class ModelInspector : ModelScene
    {
        #region Methods
        #region General
        protected override void SetModel(Model e)
        {
            var meshes = e.Meshes.GetEnumerator();

            while (meshes.MoveNext() == true)
            {
                var mesh = meshes.Current;
                var effects = mesh.Effects.GetEnumerator();

                while (effects.MoveNext() == true)
                {
                    // Effects of any other type fail the cast and are left untouched.
                    var effect = effects.Current as BasicEffect;

                    if (effect == null)
                    {
                        continue;
                    }
                    
                    effect.AmbientLightColor = Vector3.Zero;
                    effect.EmissiveColor = Vector3.Zero;
                    effect.SpecularColor = Vector3.Zero;
                }
            }

            // The base runs after the colors are zeroed, so it gets the adjusted effects. The
            // edits change the model's own effect objects, so any other holder of this Model
            // instance sees them too.
            base.SetModel(e);
        }
        #endregion
        #endregion
    }
}
