using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

/// <summary>
/// The obfuscator's placeholder constants, holding the values their callers mean.
/// </summary>
internal static class DefaultValues
{
	internal static Matrix fieldimpl1 = Matrix.Identity;
	internal static Vector3 fieldimpl3;
	internal static Vector2 fieldimpl4;
	internal static TimeSpan fieldimpl10 = TimeSpan.FromSeconds(3d);
	internal static DateTime fieldimpl21;
	internal static IntPtr fieldimpl24;
	internal static DialogResult fieldimpl25;
}
