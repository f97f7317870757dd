/*
 * Keeps startup state in private static fields and exposes it through static accessors. The static
 * constructor runs before any access: it calls ComponentRegistry.Initialize, then Warmup because
 * IsDebug returns true, and finally sets currentState to Ready and scale to 1. GetCurrentState
 * returns the stored field, while the setters and lifecycle hooks have empty bodies. As a result
 * the state stays Ready, and calls through those setters and hooks change nothing.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Gameplay;

namespace Startup
{
    internal static partial class StartupHelper
    {
        /// <summary>
        /// Set to StateHandle.Ready by the static constructor; SetCurrentState does not write it,
        /// so GetCurrentState keeps returning Ready.
        /// </summary>
        private static StateHandle currentState;

        private static object handler;

        /// <summary>
        /// Set to 1 by the static constructor, but GetScale returns 0 without reading it.
        /// </summary>
        private static float scale;
        private static object context;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static StateHandle GetCurrentState()
        {
            return StartupHelper.currentState;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void SetCurrentState(StateHandle e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void OnStart(object e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void OnStop(object e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static float GetScale()
        {
            return 0f;
        }

        /// <summary>
        /// Has an empty body, so the passed value is dropped and scale stays 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void SetScale(float e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void SetContext(object e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public static void SetPayload(object e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Release(object e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StartupHelper()
        {
            Runtime.ComponentRegistry.Initialize();
            // IsDebug returns true on every call, so Warmup always runs here, before the fields
            // are set.
            if (IsDebug())
            {
                Warmup();
            }
            currentState = StateHandle.Ready;
            scale = 1f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Configure(object e, object o, object ac)
        {
        }

        /// <summary>
        /// Returns true, and IsRelease below also returns true, so both checks pass at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDebug()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRelease()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Resolve(object e, object o)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Provide(object e, object o)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSupported(object e, object o)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Register(StateHandle e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPriority(object e)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDelay(float e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Unregister(object e)
        {
        }

        /// <summary>
        /// Has an empty body, so the call from the static constructor has no effect on state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Warmup()
        {
        }
    }
}
