// Stand-in for the obfuscator's string getter: the hidden strings are not decoded.
namespace Fluid.Rendering
{
	internal static class AssetRegistry
	{
		public static object GetString(int id)
		{
			return null;
		}
	}
}
