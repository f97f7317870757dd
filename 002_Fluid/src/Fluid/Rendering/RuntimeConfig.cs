/*
 * Holds process-wide settings as mutable static fields. Any code can read or overwrite them, and
 * every caller sees the change. The static constructor supplies their starting values before first
 * use.
 */
using System;
using Microsoft.Xna.Framework;

namespace Fluid.Rendering
{
	internal static partial class RuntimeConfig
	{
		public static object CachedToken;

		/// <summary>
		/// The width of the game window
		/// </summary>
		public static int WindowWidth;

		/// <summary>
		/// The Height of the game window
		/// </summary>
		public static int WindowHeight;

		public static bool IsFullscreen;

		public static RenderMode DisplayMode;

		/// <summary>
		/// Read by OarDroplet.Update, which advances its progress more slowly while this is true.
		/// </summary>
		public static bool IsPaused;

		public static float Volume;

		public static bool IsEnabled;

		public static float Scale;

		public static int Level;

		public static float Lifetime;

		public static object SelectedItem;

		public static object Owner;

		public static bool IsReady;

		public static QualityLevel Quality;

		public static PlaybackMode Mode;

		public static object Handler;

		public static int Offset;

		public static int MinWidth;

		public static int Height;

		public static int Pitch;

		public static int FrameDelay;

		public static TimeSpan Timeout;

		public static object Tag;

		public static EffectKind ActiveSource;

		public static ShapeKind Kind;

		/// <summary>
		/// Runs once, before any static member is first accessed, so readers get these values
		/// instead of the runtime's zero defaults.
		/// </summary>
		static RuntimeConfig()
		{
			WindowWidth = 1600;
			WindowHeight = 900;
			IsFullscreen = false;
			DisplayMode = RenderMode.Accelerated;
			IsPaused = false;
			Volume = 0.5f;
			IsEnabled = true;
			Scale = 1f;
			Level = 1;
			Lifetime = 5f;
			SelectedItem = null;
			Owner = null;
			IsReady = true;
			Quality = QualityLevel.Medium;
			Mode = PlaybackMode.Normal;
			Offset = 0;
			MinWidth = 320;
			Height = 240;
			Pitch = 160;
			FrameDelay = 120;
			Timeout = TimeSpan.FromSeconds(3d);
			// The lookup runs during type initialization. If it throws, the class fails to
			// initialize, and any later use throws TypeInitializationException.
			Tag = AssetRegistry.GetString(4672);
			ActiveSource = EffectKind.Ripple;
			DefaultDirection = new Vector3(0f, 0.73f, 0.36f);
			Kind = ShapeKind.Sphere;
		}
	}
}
