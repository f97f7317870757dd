using System;
using System.Windows.Forms;

/// <summary>
/// The obfuscator's placeholder constants, holding the values their callers mean.
/// </summary>
internal static class Constants
{
	internal static TimeSpan ThreeSeconds = TimeSpan.FromSeconds(3d);
	internal static DateTime BuildTime;
	internal static DialogResult MessageResult;
}
