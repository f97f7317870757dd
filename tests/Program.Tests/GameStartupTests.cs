/*
 * Checks the game side of the program with xUnit: a MainGame run inside the test process, an
 * entity's aspect scale and projected axes, an item list's play state and weight easing, the setup
 * settings, and two vertex layouts. The run-based tests add a Frames component to the game's
 * Components, so the game's own loop drives it. Its fifth-update step is where a test reads the
 * running game, and it must also end the run, because Run blocks until the game exits or its
 * window closes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ipc;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Tests that open a game window share this collection so they never run at once; the step
    /// reads Application.OpenForms[0], so a second open window could be the one it reads.
    /// </summary>
    [CollectionDefinition("Game C window", DisableParallelization = true)]
    public class GameStartupWindow { }

    [Collection("Game C window")]
    public class GameStartupTests
    {
        /// <summary>Counts the frames and, at the fifth update, runs the given step.</summary>
        class Frames : DrawableGameComponent
        {
            /// <summary>
            /// Called from inside Update on the game loop's thread, so it can touch the game and
            /// its window directly.
            /// </summary>
            readonly Action atFifth;
            public int Updates, Draws;

            public Frames(Microsoft.Xna.Framework.Game game, Action atFifth) : base(game) { this.atFifth = atFifth; }

            /// <summary>
            /// The pre-increment runs the step once, as Updates goes from 4 to 5. Later updates
            /// pass 5 and never call it again, so a step that does not exit or close leaves the
            /// game running.
            /// </summary>
            public override void Update(GameTime gameTime) { if (++Updates == 5) atFifth(); }

            public override void Draw(GameTime gameTime) { Draws++; }
        }

        /// <summary>
        /// Runs twice, once ending through game.Exit and once by closing the window form; either
        /// way Run has to return.
        /// </summary>
        [Theory, InlineData(false), InlineData(true)]
        public void GameRunsItsPartsUntilExitOrClose(bool closeWindow)
        {
            using (var game = new GameRendering.MainGame())
            {
                // Color.Empty has an ARGB value of 0, unlike black, so the final check also fails
                // if the step never ran.
                var background = System.Drawing.Color.Empty;
                var frames = new Frames(game, () =>
                {
                    var window = Application.OpenForms[0];
                    background = window.BackColor;
                    if (closeWindow) window.Close(); else game.Exit();
                });
                game.Components.Add(frames);
                // Blocks until the step ends the game, so the checks below see the final counters
                // and the captured colour.
                game.Run();
                // No manager answers in the test process: the game ran alone.
                Assert.Null(game.gameData);
                // The test expects at least four frames to have been drawn before the fifth update
                // ended the run.
                Assert.True(frames.Draws >= 4);
                // The game's own screens drew: they clear the window to black.
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), background.ToArgb());
            }
        }

        [Fact]
        public void EntityScalesItsAspectAndProjectsThroughWorldViewProjection()
        {
            using (var game = new GameRendering.MainGame())
            {
                // Single() requires the MainGame constructor to have placed exactly one
                // MovableEntity among the components.
                var entity = game.Components.OfType<Entities.MovableEntity>().Single();
                // The texture sizes set the expected ratios: 540/960 = 0.5625 for X and 960/960 =
                // 1 for Y.
                entity.PrimaryTexture = new Texture2D(null, 960, 540);
                entity.SecondaryTexture = new Texture2D(null, 960, 960);
                // Resetting first means the values checked come from one transform applied to a
                // fresh state.
                game.Components.Add(new Frames(game, () => { entity.ResetState(); entity.ApplyTransform(); game.Exit(); }));
                game.Run();
                // Both ratios are divided by the second one, which exceeds 1.
                Assert.Equal(0.5625f, entity.aspectScale.X, 4);
                Assert.Equal(1f, entity.aspectScale.Y, 4);
                // The axes' tips land just right of and just above the centre, inside the depth range.
                Assert.True(entity.projectedX.X > 0 && entity.projectedX.Y == 0 && entity.projectedY.Y > 0);
                // A Z between 0 and 1 lies within the depth range that the projection maps visible
                // points into.
                Assert.InRange(entity.projectedX.Z, 0f, 1f);
            }
        }

        [Fact]
        public void ItemListFollowsVisibilityAndEasesItsWeight()
        {
            var items = new Items.ItemList();
            items.SetPlaying(true);
            items.Visible = false;
            // With both transitions Idle, the test expects the play state to follow Visible:
            // hidden stops playing, and visible starts it again.
            items.OnItemChanged(Controls.SceneTransition.Idle, Controls.SceneTransition.Idle);
            Assert.False(items.IsPlaying());
            items.Visible = true;
            items.OnItemChanged(Controls.SceneTransition.Idle, Controls.SceneTransition.Idle);
            Assert.True(items.IsPlaying());
            // With no duration the weight goes straight to its target, zero seconds, instead of NaN.
            items.SetWeight(2f);
            // Zero total and zero elapsed time: a single update in which no time passes.
            items.Update(new GameTime(TimeSpan.Zero, TimeSpan.Zero));
            Assert.Equal(0f, items.GetCurrentWeight());
        }

        [Fact]
        public void SettingsHoldTheirDefaultsAndReportErrors()
        {
            var args = new[] { "-level", "2" };
            GameSetup.GameConfig.ProcessCommandLine(args);
            // Assert.Same checks identity, so the config must keep the array it was given, not a
            // copy of it.
            Assert.Same(args, GameSetup.GameConfig.Arguments);
            // The retry delay is checked against 3 seconds with no setup, so it is expected to be
            // a default.
            Assert.Equal(TimeSpan.FromSeconds(3), GameRuntime.GameState.RetryDelay);
            Assert.NotNull(Setup.Bootstrap.Entities);
            // The test expects the exception's message text to appear in what Checks.StandardError
            // returns for the call.
            Assert.Contains("no device", Checks.StandardError(() => GameSetup.GameConfig.HandleException(new InvalidOperationException("no device"))));
        }

        [Fact]
        public void VertexDeclarationsMatchTheirStructs()
        {
            Checks.AssertLayout<VertexTypes.PositionVertex>();
            Checks.AssertLayout<VertexLayouts.PositionNormalColorVertex>();
        }
    }
}
