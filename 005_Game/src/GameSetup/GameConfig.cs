/*
 * Holds game-wide settings as mutable static fields that any code may read or overwrite. The
 * static constructor sets defaults before the class is first used: a 1600x900 windowed screen,
 * half volume with sound on, one single-role player on the training level, and medium difficulty.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Bootstrap;

namespace GameSetup
{
internal static partial class GameConfig
{
/// <summary>
/// Never assigned in the static constructor, so it starts null, like Sensor.
/// </summary>
public static Object SharedState;
public static int ScreenWidth;
public static int ScreenHeight;
public static Boolean IsFullScreen;
public static ScreenMode DisplayMode;
public static Boolean IsDebugMode;
public static Single SoundVolume;
public static Boolean IsSoundEnabled;
public static Single GameSpeed;
public static Int32 PlayerCount;
public static Single CameraDistance;
public static Object CurrentPlayer;
public static Object CurrentLevel;
public static Boolean UseKinect;
public static PlayerRole Role;
public static LevelKind Level;
public static Object Sensor;
public static Int32 Score;
public static Int32 PreviewWidth;
public static Int32 PreviewHeight;
public static Int32 ThumbnailWidth;
public static Int32 ThumbnailHeight;
public static TimeSpan MessageDuration;
public static Object Title;
public static MenuState Menu;
public static Difficulty GameDifficulty;
[MethodImpl(MethodImplOptions.NoInlining)]
static GameConfig()
{
ScreenWidth = 1600;
ScreenHeight = 900;
IsFullScreen = false;
DisplayMode = ScreenMode.Windowed;
IsDebugMode = false;
SoundVolume = 0.5F;
IsSoundEnabled = true;
GameSpeed = 1.0F;
PlayerCount = 1;
CameraDistance = 5.0F;
CurrentPlayer = null;
CurrentLevel = null;
UseKinect = true;
Role = PlayerRole.Single;
Level = LevelKind.Training;
Score = 0;
// Preview is 4:3 and the thumbnail halves each side: 320x240 becomes 160x120.
PreviewWidth = 320;
PreviewHeight = 240;
ThumbnailWidth = 160;
ThumbnailHeight = 120;
MessageDuration = TimeSpan.FromSeconds(3.0D);
// Title comes from a Bootstrapper string lookup, not a literal.
Title = Bootstrapper.GetString(4672);
Menu = MenuState.MainMenu;
DefaultDirection = new Vector3(0.0F, 0.73F, 0.36F);
GameDifficulty = Difficulty.Medium;
}
}
}
