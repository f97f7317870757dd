namespace UQaVF9w4GQ5qkIdgDxs
{
	internal enum ControlLayout
	{
		Standard = 1
	}
}
