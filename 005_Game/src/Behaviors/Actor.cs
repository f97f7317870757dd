/*
 * Actor extends Framework.ActorBase, and its static constructor runs Bootstrapper.Initialize once
 * before the type is first used. ReadScore returns 0, IsAlive and CanAttack return true, and the
 * remaining methods have empty bodies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using Bootstrap;

namespace Behaviors
{
    internal class Actor : Framework.ActorBase
    {
        int primaryIndex;
        int secondaryIndex;

        /// <summary>
        /// The slots start at -1 while the two indexes default to 0, and no method in the class
        /// reads or changes any of them.
        /// </summary>
        int firstSlot = -1;
        int secondSlot = -1;

        static Actor()
        {
            Bootstrapper.Initialize();
        }

        public int ReadScore()
        {
            return 0;
        }

        public override void OnStart() {
        }

        public override void OnStop() {
        }

        internal void SetActive(System.Boolean active) {
        }

        internal int ComputeDamage(bool flag, float first, float second)
        {
            // The result is 0 for any arguments.
            return default(int);
        }

        internal static bool IsAlive()
        {
            return true;
        }
        internal static bool CanAttack()
        {
            return true;
        }
        internal static void ResetAll()
        {

        }
        internal static void MoveTo(object target, int x, int y)
        {

        }
    }
}
