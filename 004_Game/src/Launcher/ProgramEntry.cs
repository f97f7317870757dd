/*
 * Launches the game: it stores the arguments in GameSettings, runs a GameHost, and logs any
 * exception instead of letting it escape Main.
 */
using System;
using System.Runtime.CompilerServices;
using Bootstrapper;
using Game.Config;
using AssemblyLoader;
using Game;

namespace Launcher
{
	internal static class ProgramEntry
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Main(string[] args)
		{
			StartupHelper.Initialize();
			try
			{
				GameSettings.ProcessCommandLine(args);
				using (GameHost host = new GameHost())
				{
					host.Run();
				}
			}
			catch (Exception ex)
			{
				GameSettings.LogException(ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWindowsPlatform()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsConsoleAvailable()
		{
			return true;
		}

		/// <summary>
		/// Runs before Main, so StartupHelper.Initialize is called here and then again at Main's
		/// start.
		/// </summary>
		static ProgramEntry()
		{
			StartupHelper.Initialize();
			Bootstrap.Initialize();
		}
	}
}
