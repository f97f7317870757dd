namespace AssemblyLoader
{
	/// <summary>
	/// The obfuscator's assembly loader: it loads no hidden resources here.
	/// </summary>
	internal static class StartupHelper
	{
		internal static void Initialize()
		{
		}
	}
}
