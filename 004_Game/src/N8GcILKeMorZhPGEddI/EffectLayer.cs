namespace N8GcILKeMorZhPGEddI
{
	/// <summary>
	/// One layer of the image effects.
	/// </summary>
	internal class EffectLayer
	{
	}
}
