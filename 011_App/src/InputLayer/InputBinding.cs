/*
 * An internal enum with no named members, so its default zero has no name.
 */
namespace InputLayer
{
	internal enum InputBinding
	{
	}
}
