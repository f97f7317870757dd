using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Ipc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    [CollectionDefinition("Link", DisableParallelization = true)]
    public class LinkCollection { }

    /// <summary>The test process plays the manager; one ManagerData serves all link tests.</summary>
    public static class ManagerLink
    {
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
                    data = new ManagerData();
                }
                return data;
            }
        }

        public static string Output(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>Starts a program under Mono; alone, it sees no manager (the IPC ports live in its temp folder).</summary>
        public static Process Start(string exe, bool alone = false)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            if (alone)
            {
                string tmp = Path.Combine(Path.GetTempPath(), "alone-" + Guid.NewGuid());
                Directory.CreateDirectory(tmp);
                info.EnvironmentVariables["TMPDIR"] = tmp;
            }
            return Process.Start(info);
        }

        public static void Wait(WaitHandle handle, string what)
        {
            Assert.True(handle.WaitOne(TimeSpan.FromSeconds(60)), what);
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
            EventHandler<TextEventArgs> onText = (s, e) => e.Text = "text" + e.Id;
            manager.GameIsReady += onReady;
            manager.ResultArrived += onResult;
            manager.ScreenshotArrived += onShot;
            manager.TextRequest += onText;
            try
            {
                using (Process game = ManagerLink.Start(ManagerLink.Output("LinkGame.exe")))
                {
                    ManagerLink.Wait(ready, "GameIsReady");
                    manager.FirstName = "Anna";
                    manager.LastName = "Nowak";
                    manager.Level = 3;
                    manager.IsDemo = true;
                    manager.Parameters = "<Params Speed=\"2\" />";
                    ManagerLink.Wait(result, "ResultArrived");
                    Assert.Equal("Anna|Nowak|3|True|<Params Speed=\"2\" />|text7", manager.Result);

                    manager.RaisePause();
                    ManagerLink.Wait(screenshot, "ScreenshotArrived after Pause");
                    Assert.Equal("paused", manager.ScreenshotPath);

                    manager.RaiseForcedStop();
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
                manager.Release();
            }
        }

        [Fact]
        public void GameWithoutManagerGetsRemotingException()
        {
            using (Process game = ManagerLink.Start(ManagerLink.Output("LinkGame.exe"), alone: true))
            {
                Assert.True(game.WaitForExit(60000));
                Assert.Equal(3, game.ExitCode);
            }
        }
    }
}
