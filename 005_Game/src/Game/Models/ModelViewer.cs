/*
 * Sets the ambient, emissive and specular colors of every BasicEffect on every mesh of a model to
 * zero, then passes the model to the ModelScene base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ModelScenes;


namespace Game.Models
{
    internal class ModelViewer : ModelScene
    {
        #region Methods
        #region General
        protected override void SetModel(Model e)
        {
            var meshes = e.Meshes.GetEnumerator();

            while (meshes.MoveNext())
            {
                var mesh = meshes.Current;
                var effects = mesh.Effects.GetEnumerator();

                while (effects.MoveNext())
                {
                    // Effects that are not BasicEffect are skipped and keep their settings.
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

            // The base is called last so it receives the model with the zeroed colors already in
            // place on its shared effect objects.
            base.SetModel(e);
        }
        #endregion
        #endregion
    }
}
