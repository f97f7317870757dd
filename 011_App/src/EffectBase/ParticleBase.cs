namespace EffectBase
{
	/// <summary>
	/// Base of one particle of an effect.
	/// </summary>
	internal abstract class ParticleBase
	{
	}
}
