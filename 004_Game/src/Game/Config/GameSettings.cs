/*
 * Holds game-wide defaults in public static fields, which the static constructor fills once, on
 * the first use of the class, after Bootstrap.Initialize and ResetState have run. Apart from that
 * constructor, only ProcessCommandLine and LogException act on their input: the first keeps the
 * raw arguments in CommandLine, and the second writes an exception to standard error. Every other
 * helper ignores its arguments and does nothing, or returns a fixed value. That value is null,
 * true, 0, '\0', or a value read from Constants, so callers get the same answer for every input.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Display;
using Graphics;
using Bootstrapper;
using Microsoft.Xna.Framework;
using Lighting;
using Audio;
using Controls;

namespace Game.Config
{
	internal static partial class GameSettings
	{
		/// <summary>
		/// The static constructor never assigns CachedState, ActiveTheme or CommandLine, so they
		/// stay null, and IsPaused and IsDemo keep the bool default of false.
		/// </summary>
		public static object CachedState;
		public static int ScreenWidth;
		public static int ScreenHeight;
		/// <summary>
		/// The static constructor sets this to false explicitly, and nothing in this class sets it
		/// to true.
		/// </summary>
		public static bool IsReady;
		public static DisplayKind DisplayMode;
		public static bool VSyncEnabled;
		public static float BloomIntensity;
		public static bool ShadowsEnabled;
		public static float Brightness;
		public static int QualityLevel;
		public static float FogDistance;
		public static object SavedProfile;
		public static object LastSession;
		public static bool AudioEnabled;
		public static Graphics.AntiAliasing AntiAliasing;
		public static ShadowLevel ShadowQuality;
		public static object ActiveTheme;
		public static int RetryCount;
		public static int TextureSize;
		public static int RefreshRate;
		public static int MaxParticles;
		public static int ReconnectDelay;
		public static TimeSpan CacheLifetime;
		public static object UserSettings;
		public static SoundChannel SoundMode;
		public static ControlLayout ControlScheme;
		public static Vector3 LightDirection;
		/// <summary>
		/// Stays null until ProcessCommandLine runs; the launcher passes it the string[] it
		/// received in Main.
		/// </summary>
		public static object CommandLine;
		public static bool IsPaused;
		public static bool IsDemo;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool IsDebugBuild()
		{
			// Returns true unconditionally, so any branch gated on this check always takes the
			// debug path.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ProcessCommandLine(object args)
		{
			// Only the reference is assigned; nothing is copied or parsed. Later changes to the
			// caller's array therefore show through CommandLine.
			CommandLine = args;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Assembly ResolveAssembly(object sender, object args)
		{
			// Returns null for every sender and every request.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RecordEvent(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ReleaseResources(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void LogException(object exception)
		{
			// TextWriter.WriteLine(object) writes the value's ToString(). For an Exception this
			// includes its type, message and stack trace, and a null argument writes only a line
			// terminator.
			Console.Error.WriteLine(exception);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ComputeHash(object baseString, object algorithm)
		{
			// Returns null whatever its inputs. GetConfigPath, GetSavePath, DescribeObject and
			// GetDataDirectory below also return null, so any caller that builds a path or a label
			// from them must handle null.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetConfigPath()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetSavePath()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DescribeObject(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetDataDirectory()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static GameSettings()
		{
			// Bootstrap.Initialize runs before anything else here, so it has completed by the time
			// Bootstrap.GetString is called further down. ResetState follows, but its body is
			// empty, so every default below is set from the field's initial zero or null.
			Bootstrap.Initialize();
			ResetState();
			// 1600 by 900 gives a 16:9 aspect ratio (1600 / 900 = 16 / 9).
			ScreenWidth = 1600;
			ScreenHeight = 900;
			IsReady = false;
			DisplayMode = DisplayKind.Fullscreen;
			VSyncEnabled = false;
			BloomIntensity = 0.5f;
			ShadowsEnabled = true;
			Brightness = 1f;
			QualityLevel = 1;
			FogDistance = 5f;
			SavedProfile = null;
			LastSession = null;
			AudioEnabled = true;
			AntiAliasing = Graphics.AntiAliasing.Low;
			ShadowQuality = ShadowLevel.Low;
			RetryCount = 0;
			TextureSize = 320;
			RefreshRate = 240;
			MaxParticles = 160;
			ReconnectDelay = 120;
			// ConvertToTimeSpan ignores its argument and returns Constants.ThreeSeconds, so
			// changing the 3d here does not change CacheLifetime.
			CacheLifetime = ConvertToTimeSpan(3d);
			// Read from Bootstrap by a numeric id. Bootstrap.Initialize has already run at the top
			// of this constructor by this point.
			UserSettings = Bootstrap.GetString(5112);
			SoundMode = SoundChannel.Stereo;
			// This vector is not normalized: its length is sqrt(0.73² + 0.36²) = sqrt(0.6625),
			// about 0.81. Code that needs a unit direction has to normalize it first.
			LightDirection = new Vector3(0f, 0.73f, 0.36f);
			ControlScheme = ControlLayout.Standard;
		}

		/// <summary>
		/// Returns true for any pair of arguments, including two nulls. IsInitialized,
		/// HasPermission, IsCompatible, IsValid, IsEnabledFor, IsEmpty and IsEqual below also
		/// return true unconditionally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSameValue(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsInitialized()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasPermission()
		{
			return true;
		}

		/// <summary>
		/// Returns null. Each object-returning helper from here down to Snapshot also returns null
		/// whatever it is passed, so a chained call such as GetChild(GetRoot(x), key) yields null
		/// at every step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDefaultState()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssignValue(object target, object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MergeSettings(object first, object second)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveSetting(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateHandler(object first, object second, object third, object fourth)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadSection(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadValue(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindEntry(object source, object key)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenStream(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object WrapResult(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeHandle(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentValue(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCompatible(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertValue(object value, object type)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectItem(object source, object selector)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateCopy(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MapKey(object source, object key)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsValid(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFallback(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEmptyState()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RegisterHandler(object source, object handler)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ParseEntry(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Snapshot(object value)
		{
			return null;
		}

		/// <summary>
		/// Returns Constants.BuildTime, so every call gives the same value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetBuildTime()
		{
			return Constants.BuildTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOrDefault(object source, object key)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateOptions(object first, object second, object third, object fourth)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlag(object target, bool value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Returns Constants.MessageResult without using the text, caption, buttons or icon,
			// and nothing in this body shows a dialog. A caller that branches on the result
			// therefore always takes the same branch.
			return Constants.MessageResult;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTag(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatName(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwner(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParent(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Lookup(object source, object key)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEnabledFor(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearCache(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoot(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChild(object parent, object key)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateSession(object first, object second, object third, object fourth)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultValue()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmpty(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEqual(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEmptyHandle()
		{
			return null;
		}

		/// <summary>
		/// Returns '\0' for any index. Because GetLength returns 0 and ToChar and GetFirstChar
		/// return '\0', a loop bounded by GetLength runs zero times, and any character read through
		/// these helpers is '\0'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object text, int index)
		{
			return '\0';
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char ToChar(int code)
		{
			return '\0';
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Append(object first, object second)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Substring(object text, int start, int length)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetFirstChar(object text)
		{
			return '\0';
		}

		/// <summary>
		/// Returns true even when text or prefix is null or empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StartsWithPrefix(object text, object prefix)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Replace(object text, object oldValue, object newValue)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStorage()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSharedState()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Unwrap(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountItems(object value)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Wrap(object first, object second, object third)
		{
			return null;
		}

		/// <summary>
		/// Always returns 0, whatever the RetryCount field holds. The static constructor also sets
		/// that field to 0, so the two agree unless some other code changes the field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRetryCount()
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHandle(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMetadata(object value)
		{
			return null;
		}

		/// <summary>
		/// The static constructor calls this, but its body is empty, so no state changes when it
		/// runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan ConvertToTimeSpan(double value)
		{
			// The value argument plays no part, so 3d, 0d or a negative input all give the same
			// TimeSpan.
			return Constants.ThreeSeconds;
		}
	}
}
