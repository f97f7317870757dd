using System;
using Microsoft.Xna.Framework;

namespace GameSetup
{
internal static partial class GameConfig
{
public static string[] Arguments;
public static Vector3 DefaultDirection;
public static bool IsDemo;

/// <summary>
/// Keeps the command-line arguments for the game.
/// </summary>
public static void ProcessCommandLine(string[] args)
{
Arguments = args;
}

/// <summary>
/// Reports an exception that ended the game on standard error.
/// </summary>
public static void HandleException(Exception ex)
{
Console.Error.WriteLine(ex);
}
}

internal enum ScreenMode { Windowed = 1 }

internal enum PlayerRole { Single = 1 }

internal enum LevelKind { Training = 1 }

internal enum MenuState { MainMenu = 1 }

internal enum Difficulty { Medium = 1 }
}
