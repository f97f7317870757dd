/*
 * Holds the game's global settings as static fields and sets their starting values in the static
 * constructor, which the runtime runs once, before any member of the class is first used. That
 * constructor calls NativeHelpers.Initialize, then asks NativeHelpers.F0VdniXfRK(332) whether to
 * go on. If the answer is false it returns at once and every field keeps its type default. If the
 * answer is true it calls ResetState, then assigns screen, audio, gameplay, layout and timing
 * values, including a three-second Timeout built through ToTimeSpan. Every other method here
 * returns a fixed true, a default value or nothing, whatever it is passed.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace Game.Core
{
	internal static partial class AppSettings
	{
		/// <summary>
		/// The static constructor never assigns this field, so it starts as null.
		/// </summary>
		public static object SharedState;

		/// <summary>
		/// Together with ScreenHeight this defaults to 1600 by 900, a 16:9 shape. Both stay 0 if
		/// the static constructor returns early, so code that divides by them must allow for that.
		/// </summary>
		public static int ScreenWidth;

		public static int ScreenHeight;

		public static bool IsMuted;

		public static DifficultyLevel Difficulty;

		public static bool IsFullscreen;

		public static float Volume;

		public static bool IsEnabled;

		public static float Scale;

		/// <summary>
		/// The normal starting value is 1, but after an early return from the static constructor
		/// this field is 0.
		/// </summary>
		public static int Level;

		public static float Delay;

		public static object Target;

		public static object Source;

		public static bool IsActive;

		public static ItemCategory Category;

		public static ItemKind Kind;

		/// <summary>
		/// The static constructor never assigns this field, so it starts as null.
		/// </summary>
		public static object Payload;

		/// <summary>
		/// The static constructor assigns 0 here, which is the same value as the field's default,
		/// so Score starts at 0 on both constructor paths.
		/// </summary>
		public static int Score;

		/// <summary>
		/// Together with PreviewHeight this defaults to 320 by 240, a 4:3 shape that is one fifth
		/// of the default screen width.
		/// </summary>
		public static int PreviewWidth;

		public static int PreviewHeight;

		/// <summary>
		/// Padding defaults to 160 and Spacing to 120. Both are 0 after an early return from the
		/// static constructor.
		/// </summary>
		public static int Padding;

		public static int Spacing;

		/// <summary>
		/// The static constructor fills this through ToTimeSpan(3.0), so it normally holds 3
		/// seconds, which is 30,000,000 ticks. After an early return it is TimeSpan.Zero.
		/// </summary>
		public static TimeSpan Timeout;

		/// <summary>
		/// Holds whatever NativeHelpers.GetString(5278) returns, and stays null if the static
		/// constructor returns early.
		/// </summary>
		public static object Resource;

		public static LayoutMode Layout;

		public static ProfileType Profile;

		/// <summary>
		/// This is Vector3.Zero unless the static constructor runs to its end, where it becomes (0,
		/// 0.73, 0.36).
		/// </summary>
		public static Vector3 Offset;

		/// <summary>
		/// Returns true on every call, so a caller that waits on it never waits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool IsReady()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FlushBuffers(object value)
		{
			return;
		}

		/// <summary>
		/// Returns null for any sender and args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Assembly ResolveAssembly(object sender, object args)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Unregister(object value)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Register(object value)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Detach(object value)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Format(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetSavePath()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetConfigPath()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ReadText(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetVersionString()
		{
			return default;
		}

		/// <summary>
		/// The runtime runs this once per application domain and makes other threads wait until it
		/// finishes. If it throws, every later use of the class fails with a
		/// TypeInitializationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static AppSettings()
		{
			// This call runs before the check on the next line, so the check can rely on anything
			// Initialize prepares.
			NativeHelpers.Initialize();
			// A false result ends the constructor before any assignment, so all fields below keep
			// their defaults. Booleans such as IsEnabled and IsActive are then false rather than
			// true, and enum fields hold their zero value.
			if (!NativeHelpers.F0VdniXfRK(332))
			{
				return;
			}
			// ResetState runs before the assignments, so the values set below win over anything it
			// might change.
			ResetState();
			ScreenWidth = 1600;
			ScreenHeight = 900;
			IsMuted = false;
			Difficulty = DifficultyLevel.Medium;
			IsFullscreen = false;
			Volume = 0.5f;
			IsEnabled = true;
			Scale = 1f;
			Level = 1;
			Delay = 5f;
			Target = null;
			Source = null;
			IsActive = true;
			Category = ItemCategory.General;
			Kind = ItemKind.Standard;
			Score = 0;
			PreviewWidth = 320;
			PreviewHeight = 240;
			Padding = 160;
			Spacing = 120;
			// The value goes through ToTimeSpan, so it is read as seconds. Here 3.0 gives
			// 00:00:03.
			Timeout = ToTimeSpan(3.0);
			Resource = NativeHelpers.GetString(5278);
			Layout = LayoutMode.Grid;
			Offset = new Vector3(0f, 0.73f, 0.36f);
			Profile = ProfileType.Standard;
		}

		/// <summary>
		/// Returns true for any pair of arguments, including two nulls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TryMatch(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CanProceed()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsValid()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateInstance()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Attach(object first, object second)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Lookup(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItem(object value)
		{
			return default;
		}

		/// <summary>
		/// Returns null for every SpecialFolder value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveFolder(Environment.SpecialFolder folder)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Compose(object first, object second, object third, object fourth)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Wrap(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Unwrap(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Combine(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Clone(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Convert(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Flush(object value)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Open(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Matches(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Select(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Merge(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Fetch(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Pick(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasValue(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Build(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateBuffer()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Assign(object first, object second)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Parse(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Translate(object value)
		{
			return default;
		}

		/// <summary>
		/// Returns default(DateTime), which is DateTime.MinValue, the first moment of year 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetTimestamp()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Evaluate(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Render(object first, object second, object third, object fourth)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisible(object target, bool visible)
		{
			return;
		}

		/// <summary>
		/// Returns default(DialogResult), which is DialogResult.None. No box is shown, so the
		/// buttons and icon arguments have no effect on the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Load(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Encode(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Decode(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Read(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Write(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsConnected(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Release(object value)
		{
			return;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Acquire(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Transform(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Interpolate(object first, object second, object third, object fourth)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDefault()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmpty(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Contains(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrent()
		{
			return default;
		}

		/// <summary>
		/// Returns '\0' for any index, with no bounds check, so a negative index or one past the
		/// end does not throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object value, int index)
		{
			return default;
		}

		/// <summary>
		/// Returns 0 for any value, so a loop bounded by this length runs zero times.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char ToChar(int code)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat(object first, object second)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Reverse(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Slice(object value, int start, int length)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetFirstChar(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSame(object first, object second)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Replace(object first, object second, object third)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateList()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateMap()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Peek(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ComputeSize(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Commit(object first, object second, object third)
		{
			return default;
		}

		/// <summary>
		/// Returns 0 on each call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int NextId()
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Pop(object value)
		{
			return default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Push(object value)
		{
			return default;
		}

		/// <summary>
		/// The static constructor calls this before it assigns its values. The body does nothing,
		/// so the call leaves all fields as they were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetState()
		{
			return;
		}

		/// <summary>
		/// Turns a count of seconds into a TimeSpan.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan ToTimeSpan(double value)
		{
			// TimeSpan.FromSeconds throws OverflowException when the value is outside the TimeSpan
			// range and ArgumentException when it is NaN. A negative count gives a negative span.
			return TimeSpan.FromSeconds(value);
		}
	}
}
