namespace UPmBw741HvPQh62TCYY
{
	internal enum SoundChannel
	{
		Stereo = 1
	}
}
