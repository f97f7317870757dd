namespace BJWv0M49SSqpyJjB8yJ
{
	internal enum AntiAliasing
	{
		Low = 1
	}
}
