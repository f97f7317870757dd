/*
 * An internal enum without named members; a new field of it holds an unnamed zero.
 */
namespace Levels
{
	internal enum LevelKind
	{
	}
}
