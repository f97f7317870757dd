/*
 * Holds process-wide settings as public static fields that the static constructor fills once, on
 * first use of the class, alongside helper methods that return fixed results whatever their
 * arguments: null for object and string returns, true for bool checks, 0 or '\0' for counts and
 * characters, and values from DefaultValues for the timestamp, dialog result and time span. No
 * method in this file reads or writes the fields, so callers see whatever the constructor or other
 * code last assigned.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace RainEffects
{
	internal static partial class StartupConfig
	{
		/// <summary>
		/// The static constructor does not assign this field, so it starts as null, as does Owner.
		/// </summary>
		public static object PendingValue;
		public static int WindowWidth;
		public static int FrameLimit;
		public static bool IsPaused;
		public static ColorScheme.Palette ActivePalette;
		public static bool IsMuted;
		public static float Opacity;
		public static bool ShowHud;
		public static float Scale;
		public static int Level;
		public static float Speed;
		public static object Cache;
		public static object Target;
		public static bool IsReady;
		public static RenderPipeline.RenderKind RenderMode;
		public static AudioSystem.SoundEffectKind Effect;
		public static object Owner;
		public static int SelectedSlot;
		public static int Height;
		public static int Width;
		public static int Depth;
		public static int Delay;
		public static TimeSpan Timeout;
		public static object Resource;
		public static InputLayer.InputBinding InputMap;
		public static Vector3 LightDirection;
		public static ScreenKit.ScreenKind ScreenMode;

		/// <summary>
		/// Runs once, before the first access to any member of the class; ResetState is called
		/// first, so every assignment that follows overrides anything it might set.
		/// </summary>
		static StartupConfig()
		{
			ResetState();
			// WindowWidth (1600) is separate from the Width, Height and Depth fields set below
			// (240, 320, 160); changing one does not change the others.
			WindowWidth = 1600;
			FrameLimit = 900;
			IsPaused = false;
			// These enum fields are set by casting the integer 1, so which member each gets
			// depends on that enum's declaration.
			ActivePalette = (ColorScheme.Palette)1;
			IsMuted = false;
			Opacity = 0.5f;
			ShowHud = true;
			Scale = 1f;
			Level = 1;
			Speed = 5f;
			Cache = null;
			Target = null;
			IsReady = true;
			RenderMode = (RenderPipeline.RenderKind)1;
			Effect = (AudioSystem.SoundEffectKind)1;
			SelectedSlot = 0;
			Height = 320;
			Width = 240;
			Depth = 160;
			Delay = 120;
			// FromSeconds returns DefaultValues.ThreeSeconds whatever its argument, so changing 3d
			// here does not change Timeout.
			Timeout = FromSeconds(3d);
			// Resource holds, as an object, the string that Bootstrap.GetString returns for id
			// 5112.
			Resource = Bootstrap.Bootstrap.GetString(5112);
			InputMap = (InputLayer.InputBinding)1;
			// This vector's length is about 0.81 (sqrt(0.73² + 0.36²) = sqrt(0.6625)), not 1, so
			// code that needs a unit direction has to normalize it.
			LightDirection = new Vector3(0f, 0.73f, 0.36f);
			ScreenMode = (ScreenKit.ScreenKind)1;
		}

		/// <summary>
		/// Reports true without checking anything.
		/// </summary>
		public static bool IsSpecialReady()
		{
			return true;
		}

		public static Assembly FindAssembly(object name, object context)
		{
			return null;
		}

		public static void ReleaseHandle(object handle)
		{
		}

		public static void FlushBuffer(object buffer)
		{
		}

		public static void ClearCache(object key)
		{
		}

		internal static string GetVersionText()
		{
			return null;
		}

		internal static string GetPlatformName()
		{
			return null;
		}

		public static string DescribeObject(object value)
		{
			return null;
		}

		internal static string GetLocale()
		{
			return null;
		}

		internal static bool AreEqual(object left, object right)
		{
			return true;
		}

		internal static object CreateDefaultObject()
		{
			return null;
		}

		internal static void Register(object key, object value)
		{
		}

		internal static object ResolveObject(object source, object name)
		{
			return null;
		}

		internal static object LoadObject(object source)
		{
			return null;
		}

		internal static object GetSpecialFolder(Environment.SpecialFolder folder)
		{
			return null;
		}

		internal static object InvokeWithArgs(object target, object first, object second, object third)
		{
			return null;
		}

		internal static object ParseObject(object text)
		{
			return null;
		}

		internal static object ToDisplayString(object value)
		{
			return null;
		}

		internal static object ConvertValue(object value, object targetType)
		{
			return null;
		}

		internal static object GetCurrentValue(object source)
		{
			return null;
		}

		internal static object Unwrap(object value)
		{
			return null;
		}

		internal static void Touch(object value)
		{
		}

		internal static object CreateInstance(object type)
		{
			return null;
		}

		internal static bool IsCompatible(object left, object right)
		{
			return true;
		}

		internal static object Combine(object left, object right)
		{
			return null;
		}

		internal static object Multiply(object left, object right)
		{
			return null;
		}

		internal static object Clone(object value)
		{
			return null;
		}

		internal static object Lookup(object table, object key)
		{
			return null;
		}

		internal static bool IsEmpty(object value)
		{
			return true;
		}

		internal static object Unbox(object value)
		{
			return null;
		}

		internal static object CreateEmpty()
		{
			return null;
		}

		internal static void Assign(object target, object value)
		{
		}

		internal static object Peek(object source)
		{
			return null;
		}

		internal static object Pop(object source)
		{
			return null;
		}

		/// <summary>
		/// Returns DefaultValues.BuildTime rather than a value computed at run time.
		/// </summary>
		internal static DateTime GetBuildTimestamp()
		{
			return DefaultValues.BuildTime;
		}

		internal static object Subtract(object left, object right)
		{
			return null;
		}

		internal static object Format(object format, object first, object second, object third)
		{
			return null;
		}

		internal static void SetVisible(object target, bool visible)
		{
		}

		/// <summary>
		/// Returns DefaultValues.MessageResult without using its arguments, so any caller that
		/// branches on the result takes the same branch every time.
		/// </summary>
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return DefaultValues.MessageResult;
		}

		internal static object GetTitle(object source)
		{
			return null;
		}

		internal static object GetTag(object source)
		{
			return null;
		}

		internal static object GetOwner(object source)
		{
			return null;
		}

		internal static object GetParent(object source)
		{
			return null;
		}

		internal static object Merge(object left, object right)
		{
			return null;
		}

		internal static bool IsVisible(object target)
		{
			return true;
		}

		internal static void Reset(object target)
		{
		}

		internal static object Snapshot(object source)
		{
			return null;
		}

		internal static object Intersect(object left, object right)
		{
			return null;
		}

		internal static object Interpolate(object from, object to, object amount, object mode)
		{
			return null;
		}

		internal static object GetDefaultValue()
		{
			return null;
		}

		internal static bool IsValid(object value)
		{
			return true;
		}

		internal static bool Matches(object value, object pattern)
		{
			return true;
		}

		internal static object GetEmptyValue()
		{
			return null;
		}

		/// <summary>
		/// Like GetFirstChar and ToChar, this returns the null character for any input, and
		/// GetLength returns 0, so a loop bounded by GetLength runs zero times.
		/// </summary>
		internal static char GetCharAt(object text, int index)
		{
			return '\0';
		}

		internal static int GetLength(object text)
		{
			return 0;
		}

		internal static char ToChar(int code)
		{
			return '\0';
		}

		internal static object Append(object text, object suffix)
		{
			return null;
		}

		internal static object Wrap(object value)
		{
			return null;
		}

		internal static object Slice(object data, int start, int length)
		{
			return null;
		}

		internal static char GetFirstChar(object text)
		{
			return '\0';
		}

		internal static bool ContainsItem(object collection, object item)
		{
			return true;
		}

		internal static object Replace(object text, object oldValue, object newValue)
		{
			return null;
		}

		internal static object GetNull()
		{
			return null;
		}

		internal static object GetDefault()
		{
			return null;
		}

		internal static object GetInner(object value)
		{
			return null;
		}

		internal static int CountItems(object collection)
		{
			return 0;
		}

		internal static object Transform(object source, object target, object data)
		{
			return null;
		}

		internal static int GetSize()
		{
			return 0;
		}

		internal static object ToObject(object value)
		{
			return null;
		}

		internal static object GetKey(object value)
		{
			return null;
		}

		/// <summary>
		/// Called from the static constructor before any field is set; because its body is empty,
		/// the fields end up exactly as the constructor assigns them.
		/// </summary>
		internal static void ResetState()
		{
		}

		internal static TimeSpan FromSeconds(double seconds)
		{
			return DefaultValues.ThreeSeconds;
		}
	}
}
