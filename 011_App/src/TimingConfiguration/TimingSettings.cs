/*
 * Static timing settings set once by the static constructor: intervals from 0.1 to 4 around a base
 * of 1, spawn rate 1, speed factor 1.2, level kind 0. Apply leaves them unchanged.
 */
namespace TimingConfiguration
{
	internal static partial class TimingSettings
	{
		public static float BaseInterval;

		public static float MaxInterval;

		public static float SpawnRate;

		public static float MinInterval;

		public static float SpeedFactor;

		public static Levels.LevelKind LevelKind;

		public static void Apply(object settings)
		{
		}

		static TimingSettings()
		{
			BaseInterval = 1f;
			MaxInterval = 4f;
			SpawnRate = 1f;
			MinInterval = 0.1f;
			LevelKind = (Levels.LevelKind)0;
			SpeedFactor = 1.2f;
		}
	}
}
