namespace aF6K7A4x7sCGjBGbFtn
{
	internal enum DisplayKind
	{
		Fullscreen = 1
	}
}
