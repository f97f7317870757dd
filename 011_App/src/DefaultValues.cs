using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

/// <summary>
/// The obfuscator's placeholder constants, holding the values their callers mean.
/// </summary>
internal static class DefaultValues
{
	internal static Matrix Identity = Matrix.Identity;
	internal static Vector3 DropletColor;
	internal static Vector2 DropletPosition;
	internal static TimeSpan ThreeSeconds = TimeSpan.FromSeconds(3d);
	internal static DateTime BuildTime;
	internal static IntPtr Stride;
	internal static DialogResult MessageResult;
}
