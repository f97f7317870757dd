/*
 * Windowed is 0, so an unset DisplayKind reads as Windowed.
 */
namespace Display
{
	internal enum DisplayKind
	{
		Windowed = 0,
		Fullscreen = 1
	}
}
