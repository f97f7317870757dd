namespace Bootstrapper
{
	/// <summary>
	/// The obfuscator's runtime: its module set-up does nothing here, and its string getter hides the
	/// game's strings, which are not decoded.
	/// </summary>
	internal static class Bootstrap
	{
		internal static void Initialize()
		{
		}

		internal static string GetString(int id)
		{
			return null;
		}
	}
}
