/*
 * Holds two static rendering tuning values, which the static constructor sets to 200 and 0.75.
 * Instances carry an origin node, a target node and four untyped object slots. The static helpers
 * return fixed values or do nothing.
 */
using Microsoft.Xna.Framework;

namespace App.Graphics
{
    class SceneRenderer
    {
        public static float MaxDistance;

        public static float Smoothing;

        public SceneTypes.SceneNode Origin;
        public SceneTypes.SceneNode Target;

        public object Payload;
        public object Context;

        public object Owner;
        public object Cookie;


        public SceneRenderer() { }


        /// <summary>
        /// The four arguments are not stored, so Origin, Target and the object fields stay null.
        /// </summary>
        public SceneRenderer(SceneTypes.SceneNode e, SceneTypes.SceneNode o, string aa, string ab) { }

        static SceneRenderer()
        {
            // IsEnabled returns true, so Reset is skipped here, and the defaults below are
            // assigned either way.
            if (!IsEnabled())
            {
                Reset();
            }

            MaxDistance = 200f;
            Smoothing = 0.75f;
        }


        internal static void Reset()
        {
        }


        internal static Microsoft.Xna.Framework.Matrix GetWorldMatrix()
        {
            return DefaultValues.Identity;
        }


        internal static void ApplyOffset(object e, Microsoft.Xna.Framework.Vector3 o)
        {
        }


        internal static void Release(object e)
        {
        }


        internal static bool IsReady()
        {
            return (true);
        }


        internal static bool IsEnabled()
        {
            return (true);
        }

    }

}
