/*
 * Tests the remoting link between the manager and a game in another process. The test process
 * takes the manager role through one shared ManagerData and starts game programs under Mono. Each
 * driving test attaches handlers that set AutoResetEvents and waits on them with a 60-second
 * limit. In finally it detaches every handler and calls Release, so the shared object carries
 * nothing into the next test. The order is fixed: wait for GameIsReady, pause, send settings or
 * commands, then wait for the answer or the process exit. A last test gives the game its own temp
 * folder, so it can reach no manager.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Ipc;
using RM;
using Sylelor.RuleMaster.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    [CollectionDefinition("Link", DisableParallelization = true)]
    public class LinkCollection { }

    /// <summary>The test process plays the manager; the one ManagerData of its games serves all link tests.</summary>
    public static class ManagerLink
    {
        /// <summary>
        /// Filled on the first read of Data and kept for the life of the process; every test gets
        /// the same instance.
        /// </summary>
        static ManagerData data;
        public static ManagerData Data
        {
            get
            {
                if (data == null)
                {
                    // A game run inside the test process leaves its channel registered when no manager answered.
                    foreach (IChannel channel in ChannelServices.RegisteredChannels)
                        ChannelServices.UnregisterChannel(channel);
                    // Once data is set, later reads skip the channel cleanup above and
                    // RM_Game.Manager is not read again.
                    data = RM_Game.Manager;
                }
                return data;
            }
        }

        public static string Output(string name)
        {
            // Programs under test are looked up beside the test assembly, in its base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>Starts a program under Mono; alone, it sees no manager (the IPC ports live in its temp folder).</summary>
        public static Process Start(string exe, bool alone = false)
        {
            // The path is quoted so spaces keep it one argument; UseShellExecute must be false for
            // EnvironmentVariables to reach the child.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            if (alone)
            {
                // A new GUID-named folder on each call keeps every lone run apart from the others.
                string tmp = Path.Combine(Path.GetTempPath(), "alone-" + Guid.NewGuid());
                Directory.CreateDirectory(tmp);
                // The child's Path.GetTempPath takes its value from TMPDIR on Unix-like systems,
                // so it looks for ports only in the new folder.
                info.EnvironmentVariables["TMPDIR"] = tmp;
            }
            return Process.Start(info);
        }

        public static void Wait(WaitHandle handle, string what)
        {
            // The message names the awaited event, so a timeout shows which step stalled.
            Assert.True(handle.WaitOne(TimeSpan.FromSeconds(60)), what);
        }

        /// <summary>
        /// Waits for GameIsReady, which the manager gets while the game is still making its link, then
        /// gives the game time to attach its handlers before it is sent anything.
        /// </summary>
        public static void WaitReady(WaitHandle ready)
        {
            Wait(ready, "GameIsReady");
            Thread.Sleep(500);
        }

        /// <summary>Runs the patient's training of the games to its end, as the training test does.</summary>
        public static void RunTraining(RM_Patient patient, params int[] games)
        {
            var training = new RM_Training(0, patient);
            foreach (int game in games)
                training.AddGame(new RM_Game(game));
            // The training must commit before Start, which launches its games.
            Assert.True(training.Commit());
            ManagerData manager = ManagerLink.Data;
            // An AutoResetEvent releases one wait per Set and then resets, so one event serves
            // each game in turn.
            var ready = new AutoResetEvent(false);
            var gameEnded = new AutoResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            manager.GameIsReady += onReady;
            try
            {
                training.Start();
                // Games are handled one at a time: ready, stop, ended, and only then the next
                // game's ready.
                foreach (RM_Game game in training.Games)
                {
                    ManagerLink.WaitReady(ready);
                    // Subscribed after the game is ready but before the stop is sent, so its end
                    // cannot be missed.
                    game.EventGameEnded += (s, e) => gameEnded.Set();
                    manager.RaiseForcedStop();
                    ManagerLink.Wait(gameEnded, "EventGameEnded of game " + game.IdGame);
                }
            }
            finally
            {
                // Runs even if a wait fails, so the shared ManagerData does not keep setting this
                // call's event later.
                manager.GameIsReady -= onReady;
            }
        }
    }

    [Collection("Link")]
    public class LinkTests
    {
        [Fact]
        public void ManagerDrivesGameInAnotherProcess()
        {
            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var result = new AutoResetEvent(false);
            var screenshot = new AutoResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            EventHandler onResult = (s, e) => result.Set();
            EventHandler onShot = (s, e) => screenshot.Set();
            // Answers each text request with "text" plus its id; the expected result ends in
            // "text7", so the game asks for id 7.
            EventHandler<TextEventArgs> onText = (s, e) => e.Text = "text" + e.Id;
            manager.GameIsReady += onReady;
            manager.ResultArrived += onResult;
            manager.ScreenshotArrived += onShot;
            manager.TextRequest += onText;
            try
            {
                using (Process game = ManagerLink.Start(ManagerLink.Output("LinkGame.exe")))
                {
                    ManagerLink.WaitReady(ready);
                    // The expected result joins first name, last name, level, demo flag,
                    // parameters and the answered text with '|'.
                    manager.FirstName = "Anna";
                    manager.LastName = "Nowak";
                    manager.Level = 3;
                    manager.IsDemo = true;
                    manager.Parameters = "<Params Speed=\"2\" />";
                    ManagerLink.Wait(result, "ResultArrived");
                    Assert.Equal("Anna|Nowak|3|True|<Params Speed=\"2\" />|text7", manager.Result);

                    // The game is expected to answer the pause with a screenshot whose path it
                    // reports as "paused".
                    manager.RaisePause();
                    ManagerLink.Wait(screenshot, "ScreenshotArrived after Pause");
                    Assert.Equal("paused", manager.ScreenshotPath);

                    manager.RaiseForcedStop();
                    // The forced stop alone must end the process within 60 seconds, with exit code
                    // 0.
                    Assert.True(game.WaitForExit(60000), "ExitDemand ends the game");
                    Assert.Equal(0, game.ExitCode);
                }
            }
            finally
            {
                manager.GameIsReady -= onReady;
                manager.ResultArrived -= onResult;
                manager.ScreenshotArrived -= onShot;
                manager.TextRequest -= onText;
                // Called after the handlers are detached, in finally, so a failed wait still
                // releases the manager.
                manager.Release();
            }
        }

        [Theory]
        [InlineData("AppHost.exe")]
        [InlineData("Launcher.exe")]
        [InlineData("Startup.exe")]
        public void ManagerDrivesRealGameUntilItsResultArrives(string program)
        {
            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var result = new AutoResetEvent(false);
            // As the manager does, the parameters go out while the game is still making the link.
            EventHandler onReady = (s, e) =>
            {
                manager.FirstName = "Anna";
                manager.LastName = "Nowak";
                manager.Level = 4;
                manager.IsDemo = true;
                manager.Fullscreen = false;
                manager.Parameters = "<Params />";
                ready.Set();
            };
            EventHandler onResult = (s, e) => result.Set();
            manager.GameIsReady += onReady;
            manager.ResultArrived += onResult;
            try
            {
                using (Process game = ManagerLink.Start(ManagerLink.Output(program)))
                {
                    ManagerLink.WaitReady(ready);
                    // Pause and forced stop go out back to back; the game still has to send its
                    // result before it exits.
                    manager.RaisePause();
                    manager.RaiseForcedStop();
                    ManagerLink.Wait(result, "ResultArrived");
                    // Score 0 and the Level 4 set in onReady come back in the result.
                    Assert.Equal("<Result><Score>0</Score><Level>4</Level></Result>", manager.Result);
                    Assert.True(game.WaitForExit(60000), "ExitDemand ends the game");
                    Assert.Equal(0, game.ExitCode);
                }
            }
            finally
            {
                manager.GameIsReady -= onReady;
                manager.ResultArrived -= onResult;
                manager.Release();
            }
        }

        [Fact]
        public void GameWithoutManagerGetsRemotingException()
        {
            // Started alone, the game finds no manager and has to end by itself within the
            // 60-second limit.
            using (Process game = ManagerLink.Start(ManagerLink.Output("LinkGame.exe"), alone: true))
            {
                Assert.True(game.WaitForExit(60000));
                // Exit code 3 is what the test expects from a game that reaches no manager.
                Assert.Equal(3, game.ExitCode);
            }
        }
    }
}
