/*
 * Runs program B's GameHost with test components until it exits or its window closes, and checks
 * the fade's alpha per frame and when it raises Finished. It also compares vertex declarations
 * with struct sizes and starts Launcher.exe under mono with no display, expecting a failure on
 * standard error. The window tests run in a collection with parallelization disabled, since ending
 * a run may close Application.OpenForms[0].
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using App.KinectInput;
using ExtendedVertexLayouts;
using Ipc;
using Microsoft.Xna.Framework;
using Scenes;
using Game;
using VertexLayouts;
using Xunit;

namespace Program.Tests
{
    [CollectionDefinition("Game B window", DisableParallelization = true)]
    public class GameBWindowCollection { }

    /// <summary>Program B: the launcher's GameHost with the scenes of RainEffects.</summary>
    [Collection("Game B window")]
    public class GameLauncherTests
    {
        /// <summary>Counts the frames and ends the game after the fifth update.</summary>
        class Frames : DrawableGameComponent
        {
            public int Draws;
            int updates;
            readonly Action end;

            public Frames(Microsoft.Xna.Framework.Game game, Action end) : base(game) { this.end = end; }

            public override void Update(GameTime gameTime) { if (++updates == 5) end(); }

            public override void Draw(GameTime gameTime) { Draws++; }
        }

        /// <summary>The fade screen, reporting its alpha after each update.</summary>
        class Fade : AnimatedComponent
        {
            public readonly List<float> Alphas = new List<float>();

            public override void Update(GameTime gameTime)
            {
                // base.Update runs first, so the alpha recorded is the one this frame set.
                base.Update(gameTime);
                Alphas.Add(effect.Alpha);
                // Exits after max(CurrentFrame, 1) + 1 updates, one past the end of the fade: five
                // alphas for CurrentFrame 4, two for 0.
                if (Alphas.Count == Math.Max(CurrentFrame, 1) + 1) Game.Exit();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GameHostRunsItsComponentsUntilExitOrTheWindowCloses(bool closeWindow)
        {
            using (var host = new GameHost())
            {
                var frames = new Frames(host, () => { if (closeWindow) Application.OpenForms[0].Close(); else host.Exit(); });
                host.Components.Add(frames);
                host.Run();
                // GameHost holds exactly one AnimatedComponent of its own, and its FrameCount
                // matches the five updates before the run ended.
                Assert.Equal(5, host.Components.OfType<AnimatedComponent>().Single().FrameCount);
                Assert.True(frames.Draws >= 4);
                Assert.Null(host.link);
            }
        }

        [Theory]
        [InlineData(4, new[] { 0.75f, 0.5f, 0.25f, 0f, 0f })]
        [InlineData(0, new[] { 0f, 0f })]
        public void FadeFallsFromOneToZeroAndRaisesFinishedAtTheEnd(int frames, float[] alphas)
        {
            using (var host = new GameHost())
            {
                var fade = new Fade { CurrentFrame = frames };
                int finishedAt = 0;
                // Keeps the FrameCount of the first Finished only, so a later raise cannot change
                // the checked value.
                fade.Finished += (s, e) => finishedAt = finishedAt == 0 ? fade.FrameCount : finishedAt;
                host.Components.Add(fade);
                host.Run();
                Assert.Equal(alphas, fade.Alphas);
                Assert.Equal(Math.Max(frames, 1), finishedAt);
            }
        }

        [Fact]
        public void VertexDeclarationsMatchTheVertexLayouts()
        {
            Assert.Equal(Marshal.SizeOf(typeof(PositionVertex)), PositionVertex.VertexDeclaration.VertexStride);
            Assert.Equal(Marshal.SizeOf(typeof(ColoredVertexLayouts.PositionNormalColorVertex)), ColoredVertexLayouts.PositionNormalColorVertex.VertexDeclaration.VertexStride);
            Assert.Equal(36, ExtendedVertexElements.VertexDeclaration.VertexStride);
        }

        [Fact]
        public void KinectSourceWithoutSensorTakesTheFullColourFrame()
        {
            Assert.Equal(1080, KinectSource.ColorHeight);
            // 1440 is 1080 × 4/3, the full colour height at a 4:3 width.
            Assert.Equal(1440, KinectSource.ScaledWidth);
        }

        [Fact]
        public void LauncherReportsAStartFailureOnStandardError()
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            // With DISPLAY removed, mono's Windows Forms has no X display to open, so the
            // launcher's start fails.
            info.EnvironmentVariables.Remove("DISPLAY");
            using (Process launcher = Process.Start(info))
            {
                // Standard error is read to the end before WaitForExit, so a full pipe cannot
                // stall the launcher while the test waits.
                string error = launcher.StandardError.ReadToEnd();
                Assert.True(launcher.WaitForExit(60000));
                Assert.Contains("Exception", error);
            }
        }
    }
}
