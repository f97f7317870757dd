/*
 * Runs program A's Runner.AppRunner with a frame-counting component until it exits or its window
 * closes. It then checks the settings defaults, the vertex layouts against their structs, and how
 * the fade screen finishes.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Ipc;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// A collection with parallelization disabled runs on its own, so Application.OpenForms[0] in
    /// Frames is this test's game window.
    /// </summary>
    [CollectionDefinition("Game A window", DisableParallelization = true)]
    public class GameAppHostWindow { }

    [Collection("Game A window")]
    public class GameAppHostTests
    {
        /// <summary>Counts the frames and, at the fifth update, ends the game one of its two ways.</summary>
        class Frames : DrawableGameComponent
        {
            readonly bool closeWindow;
            public int Updates, Draws;

            public Frames(Microsoft.Xna.Framework.Game game, bool closeWindow) : base(game) { this.closeWindow = closeWindow; }

            public override void Update(GameTime gameTime)
            {
                // Updates is counted before the check, so the game is ended once, on the fifth
                // call.
                if (++Updates != 5) return;
                if (closeWindow) Application.OpenForms[0].Close();
                else Game.Exit();
            }

            public override void Draw(GameTime gameTime) { Draws++; }
        }

        [Theory, InlineData(false), InlineData(true)]
        public void ProgramRunsItsPartsUntilExitOrClose(bool closeWindow)
        {
            using (var game = new Runner.AppRunner())
            {
                var frames = new Frames(game, closeWindow);
                game.Components.Add(frames);
                game.Run();
                // Four draws for five updates is the floor, leaving the last frame free to end
                // without a draw.
                Assert.True(frames.Draws >= 4);
                Assert.Equal("Content", game.Content.RootDirectory);
                Assert.Contains(game.Components, c => c is Physics.PhysicsGame);
                Assert.Null(game.gameData);
            }
        }

        [Fact]
        public void SettingsHoldTheirDefaultsAndReportErrors()
        {
            var args = new[] { "-level", "2" };
            Gameplay.GlobalState.Initialize(args);
            // Same, not Equal: Initialize keeps the array passed in rather than a copy.
            Assert.Same(args, Gameplay.GlobalState.PendingPayload);
            Assert.Equal(TimeSpan.FromSeconds(3), Gameplay.GlobalState.Interval);
            Assert.Equal(1, (int)Gameplay.GlobalState.DisplayMode);
            Assert.Equal(TimeSpan.FromSeconds(3), Game.Core.AppSettings.Timeout);
            Assert.Equal(1600, Game.Core.AppSettings.ScreenWidth);
            // Checks.StandardError swaps Console.Error for the call, so the exception's message
            // must be written there.
            Assert.Contains("no device", Checks.StandardError(() => Gameplay.GlobalState.HandleException(new InvalidOperationException("no device"))));
        }

        [Fact]
        public void VertexDeclarationsMatchTheirStructs()
        {
            Checks.AssertLayout<VertexFormats.PositionVertex>();
            Checks.AssertLayout<ColoredVertices.PositionNormalColorVertex>();
            // Checked by number, as this declaration has no struct to compare with; the stub's
            // stride is the furthest end of any element.
            Assert.Equal(36, VertexLayouts.VertexLayoutHolder.Declaration.VertexStride);
        }

        [Fact]
        public void FadeScreenFinishesWhenItsProgressIsSet()
        {
            var fade = new Screens.FadeScreen();
            fade.SetDuration(30);
            object sender = null;
            fade.Finished += (s, e) => sender = s;
            // Reaching the duration raises Finished inside SetProgress, with the screen as sender;
            // afterwards Duration reads −1 while Progress keeps 30.
            fade.SetProgress(30);
            Assert.Same(fade, sender);
            Assert.Equal(30, fade.Progress());
            Assert.Equal(-1, fade.Duration());
        }
    }
}
