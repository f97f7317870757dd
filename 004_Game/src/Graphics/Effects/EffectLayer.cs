namespace Graphics.Effects
{
	/// <summary>
	/// One layer of the image effects.
	/// </summary>
	internal class EffectLayer
	{
	}
}
