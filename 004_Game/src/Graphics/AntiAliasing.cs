/*
 * Low is 1, so an unset AntiAliasing's default 0 has no name.
 */
namespace Graphics
{
	internal enum AntiAliasing
	{
		Low = 1
	}
}
