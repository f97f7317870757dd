/*
 * Declares the shared DefaultDirection vector for the fluid rendering and five enums, each with
 * one named member valued 1.
 */
using Microsoft.Xna.Framework;

namespace Fluid.Rendering
{
	internal static partial class RuntimeConfig
	{
		public static Vector3 DefaultDirection;
	}

	internal enum RenderMode { Accelerated = 1 }

	internal enum QualityLevel { Medium = 1 }

	internal enum PlaybackMode { Normal = 1 }

	internal enum EffectKind { Ripple = 1 }

	internal enum ShapeKind { Sphere = 1 }
}
