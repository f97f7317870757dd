/*
 * Holds program-wide settings and state as public static fields that any code can read or change,
 * with defaults assigned in the static constructor. The runtime runs that constructor before the
 * first access to the class, so when Launcher.Main calls Initialize the defaults are already in
 * place. Because the constructor never writes PendingPayload, the arguments stored there are not
 * overwritten. The constructor first calls ComponentRegistry.Initialize and Begin, then assigns
 * each default, taking Payload from the registry. Initialize stores its argument, HandleException
 * prints to standard error, ToTimeSpan converts seconds, and most remaining methods return a fixed
 * value whatever they are passed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Drawing.Printing;
using SD = System.Drawing;
using System.Linq;

namespace Gameplay
{
    internal static partial class GlobalState
    {
        /// <summary>
        /// Starts at 0.5 from the static constructor; nothing in this class clamps it, so any float
        /// assigned later is kept as given.
        /// </summary>
        public static float MasterVolume;

        /// <summary>
        /// Starts true from the static constructor.
        /// </summary>
        public static bool IsEnabled;

        /// <summary>
        /// Defaults to 1600, which with ScreenHeight's 900 gives a 16:9 size (1600 / 900 ≈ 1.78).
        /// </summary>
        public static int ScreenWidth;

        /// <summary>
        /// Defaults to 900; see ScreenWidth for the pair.
        /// </summary>
        public static int ScreenHeight;

        /// <summary>
        /// Defaults to 1; no range check is applied to it in this class.
        /// </summary>
        public static float GameSpeed;

        /// <summary>
        /// Defaults to 1, so the first value read is 1 rather than the int default of 0.
        /// </summary>
        public static int Level;

        /// <summary>
        /// Defaults to 5 from the static constructor.
        /// </summary>
        public static float SpawnInterval;

        public static bool OptionEnabled;

        /// <summary>
        /// Not set by the static constructor, so it stays null until Initialize stores a value,
        /// which Launcher.Main does with the command-line array.
        /// </summary>
        public static object PendingPayload;

        /// <summary>
        /// Defaults to false, assigned explicitly in the static constructor.
        /// </summary>
        public static bool IsMuted;

        /// <summary>
        /// Defaults to LayerKind.Foreground.
        /// </summary>
        public static LayerKind Layer;

        public static AnchorPoint Anchor;

        /// <summary>
        /// Defaults to WindowMode.Windowed.
        /// </summary>
        public static WindowMode DisplayMode;

        /// <summary>
        /// Defaults to DifficultyLevel.Normal.
        /// </summary>
        public static DifficultyLevel Difficulty;

        /// <summary>
        /// Defaults to QualityPreset.Medium.
        /// </summary>
        public static QualityPreset QualityLevel;

        /// <summary>
        /// Defaults to false, and nothing in this class sets it to true.
        /// </summary>
        public static bool IsLoaded;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        public static int Score;

        /// <summary>
        /// Defaults to 320, which with PreviewHeight's 240 gives a 4:3 size (320 / 240 ≈ 1.33).
        /// </summary>
        public static int PreviewWidth;

        public static int PreviewHeight;

        /// <summary>
        /// Defaults to 160, half of PreviewWidth's default of 320.
        /// </summary>
        public static int BufferWidth;

        /// <summary>
        /// Defaults to 120.
        /// </summary>
        public static int FrameCount;

        /// <summary>
        /// Defaults to three seconds, built through ToTimeSpan(3.0).
        /// </summary>
        public static TimeSpan Interval;

        public static object PlayerName;

        public static object Context;

        /// <summary>
        /// Filled by the static constructor from ComponentRegistry.GetString with a numeric key.
        /// </summary>
        public static object Payload;

        /// <summary>
        /// Never assigned in this class, so it stays null unless other code sets it.
        /// </summary>
        public static object Cache;

        /// <summary>
        /// Defaults to (0, 0.73, 0.36). Its length is about 0.81 (sqrt(0.5329 + 0.1296)), so it is
        /// not a unit vector.
        /// </summary>
        public static Vector3 DefaultDirection;

        /// <summary>
        /// Not assigned in the static constructor, so it holds the bool default false, as does
        /// IsDemo below.
        /// </summary>
        public static bool IsPaused;

        public static bool IsDemo;

        /// <summary>
        /// Returns true on every call and reads no state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static bool IsReady()
        {
            return true;
        }

        /// <summary>
        /// Stores the argument as-is in PendingPayload, replacing any earlier value; a null
        /// argument leaves the field null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize(object e)
        {
            PendingPayload = e;
        }

        /// <summary>
        /// Returns null for any pair of arguments, so callers get no assembly from it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Reflection.Assembly ResolveAssembly(object e, object o)
        {
            return null;
        }

        /// <summary>
        /// Has an empty body, and Reset below does the same; calling either changes no state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Shutdown(object e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Reset(object e)
        {
        }

        /// <summary>
        /// Writes the argument through TextWriter.WriteLine(object), which prints its ToString().
        /// For an Exception that text includes the type, message and stack trace, and a null
        /// argument prints a blank line. Launcher.Main routes any exception from startup or the run
        /// loop here, so Main returns after printing rather than letting the exception escape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void HandleException(object e)
        {
            Console.Error.WriteLine(e);
        }

        /// <summary>
        /// Private, and returns null for any arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildMessage(object e, object o)
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever it is given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetName(object e)
        {
            return null;
        }

        /// <summary>
        /// Returns null, as do GetTitle and GetPath below, so callers must handle a missing string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetVersion()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetTitle()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetPath()
        {
            return null;
        }

        /// <summary>
        /// Order matters here: the registry is initialized before GetString is used for Payload,
        /// and Begin runs before any default is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GlobalState()
        {
            Runtime.ComponentRegistry.Initialize();
            Begin();
            ScreenWidth = 1600;
            ScreenHeight = 900;
            IsMuted = false;
            DisplayMode = WindowMode.Windowed;
            IsLoaded = false;
            MasterVolume = 0.5f;
            IsEnabled = true;
            GameSpeed = 1f;
            Level = 1;
            SpawnInterval = 5f;
            // PlayerName and Context start as null, and code that reads them must handle that until
            // they are set.
            PlayerName = null;
            Context = null;
            OptionEnabled = true;
            Difficulty = DifficultyLevel.Normal;
            QualityLevel = QualityPreset.Medium;
            Score = 0;
            PreviewWidth = 320;
            PreviewHeight = 240;
            BufferWidth = 160;
            FrameCount = 120;
            // ToTimeSpan(3.0) yields a TimeSpan of 3 seconds, which is 30,000,000 ticks.
            Interval = ToTimeSpan(3.0);
            // This lookup comes after the registry's Initialize call at the top of this
            // constructor.
            Payload = Runtime.ComponentRegistry.GetString(4838);
            Layer = LayerKind.Foreground;
            DefaultDirection = new Vector3(0f, 0.73f, 0.36f);
            Anchor = AnchorPoint.Center;
        }

        /// <summary>
        /// Returns true for any arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CanUpgrade(object e, object o)
        {
            return true;
        }

        /// <summary>
        /// Returns true unconditionally, and IsVisible below does the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsActive()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsVisible()
        {
            return true;
        }

        /// <summary>
        /// Returns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadAsset()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetValue(object e, object o)
        {
        }

        /// <summary>
        /// Returns null whatever the inputs, as do Wrap, Transform, Convert, Clone, Merge, Parse
        /// and Find below. A caller that dereferences the result will throw NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Combine(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Wrap(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFolderPath(Environment.SpecialFolder e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Transform(object e, object o, object ac, object ad)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Convert(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Clone(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Merge(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Parse(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Find(object e)
        {
            return null;
        }

        /// <summary>
        /// Has an empty body and ignores its argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Flush(object e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Lookup(object e)
        {
            return null;
        }

        /// <summary>
        /// Returns true for any two values, including two nulls or values of different types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool Matches(object e, object o)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Subtract(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Blend(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Open(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Join(object e, object o)
        {
            return null;
        }

        /// <summary>
        /// Returns true for any argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEmpty(object e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Peek(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Create()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Notify(object e, object o)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Read(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Write(object e)
        {
            return null;
        }

        /// <summary>
        /// Returns default(DateTime), which equals DateTime.MinValue, not the current time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetTimestamp()
        {
            return default(DateTime);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Apply(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Execute(object e, object o, object ac, object ad)
        {
            return null;
        }

        /// <summary>
        /// Ignores both arguments; the bool is not stored anywhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object e, bool o)
        {
        }

        /// <summary>
        /// Returns DialogResult.None without displaying any window, whatever buttons or icon are
        /// passed. A caller that branches on OK or Yes will take its other path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object e, object o, MessageBoxButtons ac, MessageBoxIcon ad)
        {
            return DialogResult.None;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Load(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Save(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Select(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Filter(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Sort(object e, object o)
        {
            return null;
        }

        /// <summary>
        /// Returns true for any argument, null included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValid(object e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Clear(object e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Allocate(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Compose(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Invoke(object e, object o, object ac, object ad)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Acquire()
        {
            return null;
        }

        /// <summary>
        /// Returns true for any input, and Contains below does the same.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsOpen(object e)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool Contains(object e, object o)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Rent()
        {
            return null;
        }

        /// <summary>
        /// Returns '\0' for any index, so no bounds check takes place. GetLength below returns 0,
        /// so a loop bounded by GetLength runs zero times.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char GetChar(object e, int o)
        {
            return '\0';
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object e)
        {
            return 0;
        }

        /// <summary>
        /// Returns '\0' for any int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ToChar(int e)
        {
            return '\0';
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Extract(object e, object o)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Unwrap(object e)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any start and length, and neither int is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Slice(object e, int o, int ac)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char ReadChar(object e)
        {
            return '\0';
        }

        /// <summary>
        /// Returns true for any pair of arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool Compare(object e, object o)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Build(object e, object o, object ac)
        {
            return null;
        }

        /// <summary>
        /// Returns null, as does Push below; no stack is kept in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Pop()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Push()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Decode(object e)
        {
            return null;
        }

        /// <summary>
        /// Returns 0 for any argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCount(object e)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Emit(object e, object o, object ac)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetIndex()
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Encode(object e)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Hash(object e)
        {
            return null;
        }

        /// <summary>
        /// Has an empty body, so its call at the start of the static constructor leaves every field
        /// at its type default until the assignments that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Begin()
        {
        }

        /// <summary>
        /// Turns a count of seconds into a TimeSpan.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TimeSpan ToTimeSpan(double e)
        {
            // TimeSpan.FromSeconds throws OverflowException for infinity or a value beyond the
            // TimeSpan range, and ArgumentException for NaN; for 3.0 it gives the three-second
            // Interval.
            return TimeSpan.FromSeconds(e);
        }
    }
}
