/*
 * Bootstrap holds shared tuning values, a list of Node entities and a pause flag, all filled in by
 * its static constructor on first access to the class. That constructor runs
 * Bootstrapper.Initialize and PrepareAssets, then sets baseFactor. It applies the defaults when
 * HasPendingWork allows, sets the pause flag, then loads a resource named by
 * Bootstrapper.GetString and hands it to ConnectNodes. The other members either return fixed
 * results or have empty bodies.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Bootstrap;
using Core;

namespace Setup
{
    internal static class Bootstrap
    {
        private static float baseFactor;
        public static float MaxHealth;
        public static float MinScale;
        public static float ScaleStep;
        public static List<Node> Entities;
        public static float FadeRate;
        public static bool IsPaused;

        static Bootstrap()
        {
            Bootstrapper.Initialize();
            PrepareAssets();
            baseFactor = 2f;
            IsLoaded();
            // The defaults below are assigned only when HasPendingWork returns false at both
            // checks.
            if (!HasPendingWork())
            {
                // If this second check ever returned true, the return would leave the static
                // constructor early, skipping IsPaused and the resource load as well as the
                // defaults.
                if (HasPendingWork())
                    return;
                MaxHealth = 3f;
                MinScale = 0.4f;
                ScaleStep = 0.6f;
                // Entities stays null unless this branch runs.
                Entities = new List<Node>();
                FadeRate = 0.2f;
            }
            IsPaused = true;
            // A null result passes the cast as null, while any other object that is not an
            // XElement would throw. An exception here surfaces as a TypeInitializationException on
            // the class's first use.
            XElement element = (XElement)LoadResource(Bootstrapper.GetString(6584));
            ConnectNodes(element, element);
        }

        /// <summary>
        /// No field backs the delay: ReadDelay always gives 0 and WriteDelay discards its value.
        /// </summary>
        public static float ReadDelay()
        {
            return 0;
        }

        public static void WriteDelay(float value)
        {
        }

        private static void SetLevel(int level)
        {
        }

        private static void LinkItems(object first, object second)
        {
        }

        private static void AssignDescriptor(object target, Node.Descriptor descriptor)
        {
        }

        public static void Notify(object state)
        {
        }

        internal static bool IsLoaded()
        {
            return true;
        }

        internal static bool HasPendingWork()
        {
            return false;
        }

        internal static void AdvanceTime(float elapsed)
        {
        }

        internal static void ProcessItem(object item)
        {
        }

        internal static void ApplyDescriptor(object target, Node.Descriptor descriptor)
        {
        }

        internal static object FindEntity(object key)
        {
            return null;
        }

        internal static int CountEntries(object source)
        {
            return 0;
        }

        internal static bool CanProcess(object item)
        {
            return true;
        }

        internal static void FlushQueue(object queue)
        {
        }

        internal static void PrepareAssets()
        {
        }

        internal static object LoadResource(object name)
        {
            return null;
        }

        internal static void ConnectNodes(object first, object second)
        {
        }

        internal static int GetIndex(object item)
        {
            return 0;
        }

        internal static void SetIndex(int index)
        {
        }

        internal static bool IsSameEntity(object first, object second)
        {
            return true;
        }

        internal static void Unregister(object item)
        {
        }
    }
}
