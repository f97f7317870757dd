/*
 * Starts the program: Main hands the command-line arguments to GlobalState, runs an AppRunner
 * whose using block disposes it even if Run throws, and sends any exception from those steps to
 * GlobalState.HandleException, which prints it to standard error.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using EmbeddedAssemblyLoader;

namespace AppHost
{
    internal static class Launcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Main(string[] args)
        {
            EmbeddedResourceLoader.Initialize();
            try
            {
                Gameplay.GlobalState.Initialize(args);
                using (Runner.AppRunner appRunner = new Runner.AppRunner())
                {
                    appRunner.Run();
                }
            }
            catch (Exception ex)
            {
                Gameplay.GlobalState.HandleException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSupportedPlatform()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHeadless()
        {
            return true;
        }

        /// <summary>
        /// Runs before Main, so both initializers have run once by the time Main calls
        /// EmbeddedResourceLoader.Initialize again.
        /// </summary>
        static Launcher()
        {
            EmbeddedResourceLoader.Initialize();
            Runtime.ComponentRegistry.Initialize();
        }
    }
}
