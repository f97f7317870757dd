/*
 * Program is the entry point: it makes sure resource assemblies are initialized, lets GameConfig
 * read the arguments, then runs MainGame.
 */
using System;
using AssemblyResources;
using Bootstrap;
using GameRendering;
using GameSetup;

namespace Startup
{
    internal static class Program
    {
        static Program()
        {
            ResourceAssemblyLoader.EnsureInitialized();
            Bootstrapper.Initialize();
        }

        private static void Main(string[] args)
        {
            ResourceAssemblyLoader.EnsureInitialized();

            try {
                GameConfig.ProcessCommandLine(args);
                // The using block disposes the game whether Run returns or throws, and any
                // exception, including one from argument processing, goes to HandleException.
                using (var game = new MainGame())
                    game.Run();
            }
            catch (Exception ex) { GameConfig.HandleException(ex);  }
        }
        internal static bool IsSupported()
        {
            return true;
        }
        internal static bool CanRun()
        {
            return true;
        }
    }
}
