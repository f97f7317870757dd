namespace aF6K7A4x7sCGjBGbFtn
{
	internal enum DisplayKind
	{
		Windowed = 0,
		Fullscreen = 1
	}
}
