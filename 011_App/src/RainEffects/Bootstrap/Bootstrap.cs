namespace RainEffects.Bootstrap
{
	/// <summary>
	/// The obfuscator's runtime: its string getter hides the game's strings, which are not decoded here.
	/// </summary>
	internal static class Bootstrap
	{
		internal static string GetString(int id)
		{
			return null;
		}
	}
}
