/*
 * Adds a shared offset and small helpers to the static GameState, and declares five single-member
 * enums, each naming only the value 1, so their default zero has no name.
 */
using System;
using Microsoft.Xna.Framework;

namespace GameRuntime
{
	internal static partial class GameState
	{
		public static Vector3 DefaultOffset;

		private static void ResetState()
		{
		}

		private static TimeSpan ToTimeSpan(double seconds)
		{
			return TimeSpan.FromSeconds(seconds);
		}
	}

	internal enum ProfileSettings { Standard = 1 }

	internal enum ModeKind { Normal = 1 }

	internal enum ThemeKind { Default = 1 }

	internal enum QualityLevel { Medium = 1 }

	internal enum LayoutKind { Default = 1 }
}
