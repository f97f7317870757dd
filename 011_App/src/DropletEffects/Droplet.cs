/*
 * Droplet particle whose properties always read back fixed values: position and color come from
 * DefaultValues, size is 0 and enabled is true, while assigned values are not kept.
 */
using Microsoft.Xna.Framework;

namespace DropletEffects
{
	internal class Droplet : EffectBase.ParticleBase
	{
		private float size;
		private bool enabled;

		public Vector2 DropletPosition
		{
			get
			{
				return DefaultValues.DropletPosition;
			}
			set
			{
			}
		}

		public float DropletSize
		{
			get
			{
				return 0f;
			}
			set
			{
			}
		}

		public Vector3 DropletColor
		{
			get
			{
				return DefaultValues.DropletColor;
			}
			set
			{
			}
		}

		public bool IsDropletEnabled
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public Droplet(Vector2 position, float size, Vector3 color, bool glow)
		{
		}
	}
}
