/*
 * Standard is 1, so an unset ControlLayout's default 0 has no name.
 */
namespace Controls
{
	internal enum ControlLayout
	{
		Standard = 1
	}
}
