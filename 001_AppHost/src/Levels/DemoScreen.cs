/*
 * A game screen that points its content manager at the "Content" folder and runs the intro step
 * before the base screen loads its content.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SteropesPipelineRuntime;
using ScreenManagement;

namespace Levels
{
    /// <summary>
    /// This is a game component that implements IUpdateable.
    /// </summary>
    internal class DemoScreen: GameScreen
    {
        protected override void LoadContent()
        {
            // Set before base.LoadContent, so any loads made there resolve under this folder.
            Content.RootDirectory = "Content";
            ShowIntro();

            base.LoadContent();
        }

        #region Intro

        /// <summary>
        /// Empty body, so the call in LoadContent currently does nothing.
        /// </summary>
        internal static void ShowIntro()
        {
        }
        #endregion
    }
}
