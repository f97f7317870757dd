/*
 * Declares shared effect parameters as public static fields, alongside a set of effect helpers. No
 * static constructor assigns these fields, so the lists and activeTarget stay null and the floats
 * stay 0 until some other code sets them. Every method here either has an empty body or returns a
 * fixed null, true, 0 or '\0', ignoring its arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Graphics.Effects
{
	internal static class EffectSettings
	{
		/// <summary>
		/// Null until some code assigns a list; calling Add on it before then throws
		/// NullReferenceException. The same holds for Layers.
		/// </summary>
		public static List<float> SampleWeights;
		public static object PreviousEffect;
		public static float Opacity;
		public static float Contrast;
		public static float Saturation;
		private static object activeTarget;
		public static List<EffectLayer> Layers;

		/// <summary>
		/// The body is empty, so Layers and the other fields are left as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetLayers(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ApplyEffect(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RefreshEffect(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ComputeBlend(object first, object second)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSupported()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasShaderSupport()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object MixColors(object first, object second)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDefaults()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeFromField(object array, RuntimeFieldHandle field)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Invalidate(object value)
		{
		}

		/// <summary>
		/// Returns '\0' for any text and index. GetIndex and GetPriority below return 0, so
		/// ordering by them leaves every item tied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetSymbol(object text, int index)
		{
			return '\0';
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetIndex(object value)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Store(object target, object key, object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Flush(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSource(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTarget(object value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPriority(object value)
		{
			return 0;
		}

		/// <summary>
		/// Returns true for any value, including null, so code that waits for this to become false
		/// would never proceed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLocked(object value)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Release(object value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Reset(object value)
		{
		}
	}
}
