/*
 * Node gives all its instances the same identity. Equals and MatchesNode return true and
 * GetHashCode returns 0, so all nodes compare equal and share one hash bucket. ReadLevel,
 * ReadWeight, ReadRadius and CountItems return 0, and the boolean checks return true. The
 * constructor and the remaining static methods do nothing with their arguments.
 */
using Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Runtime.CompilerServices;

namespace Core
{
    internal partial class Node
    {
        const float UpperFactor = 2.2f;
        const float LowerFactor = 1.0f;

        static readonly Object SyncRoot = new Object();

        public int ReadLevel()
        {
            return 0;
        }

        public float ReadWeight()
        {
            return 0;
        }

        public float ReadRadius()
        {
            return 0;
        }

        /// <summary>
        /// The constructor stores neither argument, so Info keeps its default value and counter
        /// stays 0.
        /// </summary>
        public Node(int index, Descriptor descriptor)
        {

        }

        public override Boolean Equals(Object obj)
        {
            return true;
        }

        public Boolean MatchesNode(Node other)
        {
            return true;
        }
        
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// These are ordinary static methods taking object, not operator declarations, so == and !=
        /// on nodes never call them.
        /// </summary>
        public static Boolean op_Equality(Object left, Object right)
        {
            return true;
        }

        public static Boolean op_Inequality(Object left, Object right)
        {
            return true;
        }

        int counter = 0;
        public Descriptor Info;

        internal static bool IsReady()
        {
            return true;
        }

        internal static bool IsEnabled()
        {
            return true;
        }

        internal static void ResetState()
        {
        }

        internal static void HandleEvent(object args)
        {

        }

        internal static int CountItems(object source)
        {
            return 0;
        }

        internal static bool AreCompatible(object first, object second)
        {
            return true;
        }
        internal static bool IsValidPair(object first, object second)
        {
            return true;
        }
        internal static void LoadStaticData(object target, System.RuntimeFieldHandle field)
        {
        }
    }
}
