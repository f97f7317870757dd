/*
 * Holds game-wide settings as public static fields of a static partial class and gives them
 * starting values in the static constructor, which runs once before any member of the class is
 * first used. The constructor calls ResetState before assigning, so every field set afterwards
 * ends with the value given here, whatever ResetState wrote to it. Other code reads and changes
 * these fields directly.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.IO.Ports;
using System.Management;
using System.Reflection.Emit;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Runtime;

namespace GameRuntime
{
	internal static partial class GameState
	{
		public static object PendingResult;

		public static int MaxCacheSize;

		public static int RefreshIntervalMs;

		public static bool IsPaused;

		public static ProfileSettings ActiveProfile;

		public static bool IsLoaded;

		public static float FadeRatio;

		public static bool IsEnabled;

		public static float Scale;

		public static int Level;

		public static float Speed;

		public static object SelectedItem;

		public static object LastError;

		public static bool ShowHints;

		public static ModeKind CurrentMode;

		public static ThemeKind DefaultTheme;

		public static object UserData;

		public static int Retries;

		public static int ScreenWidth;

		public static int ScreenHeight;

		public static int HalfScreenWidth;

		public static int Timeout;

		public static TimeSpan RetryDelay;

		public static object Handle;

		public static QualityLevel Quality;

		public static LayoutKind Layout;

		static GameState()
		{
			ResetState();
			MaxCacheSize = 1600;
			RefreshIntervalMs = 900;
			IsPaused = false;
			ActiveProfile = ProfileSettings.Standard;
			IsLoaded = false;
			FadeRatio = 0.5f;
			IsEnabled = true;
			Scale = 1f;
			Level = 1;
			Speed = 5f;
			SelectedItem = null;
			LastError = null;
			ShowHints = true;
			CurrentMode = ModeKind.Normal;
			DefaultTheme = ThemeKind.Default;
			Retries = 0;
			ScreenWidth = 320;
			ScreenHeight = 240;
			// Half of ScreenWidth (320 / 2 = 160) is set by hand, and nothing here recomputes it,
			// so change both widths together.
			HalfScreenWidth = 160;
			Timeout = 120;
			RetryDelay = ToTimeSpan(3d);
			Handle = PatchManager.DecryptConfigString(4672);
			Quality = QualityLevel.Medium;
			DefaultOffset = new Vector3(0f, 0.73f, 0.36f);
			Layout = LayoutKind.Default;
		}
	}
}
