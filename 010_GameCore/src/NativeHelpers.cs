namespace Game.Core
{
	/// <summary>
	/// The obfuscator's runtime helpers that AppSettings calls; the strings they hide stay hidden.
	/// </summary>
	internal static class NativeHelpers
	{
		/// <summary>
		/// Module initialisation; there is nothing to set up.
		/// </summary>
		internal static void Initialize()
		{
		}

		/// <summary>
		/// The gate before the settings' defaults; it lets them be set.
		/// </summary>
		internal static bool F0VdniXfRK(int id)
		{
			return true;
		}

		/// <summary>
		/// String getter; the hidden string is not decoded.
		/// </summary>
		internal static string GetString(int id)
		{
			return null;
		}
	}
}
