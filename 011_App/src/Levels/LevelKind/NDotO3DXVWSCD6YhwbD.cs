namespace Levels.LevelKind
{
	internal enum NDotO3DXVWSCD6YhwbD
	{
	}
}
