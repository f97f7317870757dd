/*
 * Low is 1, so an unset ShadowLevel's default 0 has no name.
 */
namespace Lighting
{
	internal enum ShadowLevel
	{
		Low = 1
	}
}
