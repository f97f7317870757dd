/*
 * Stereo is 1, so an unset SoundChannel's default 0 has no name.
 */
namespace Audio
{
	internal enum SoundChannel
	{
		Stereo = 1
	}
}
