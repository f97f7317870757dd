/*
 * Checks that settings saved through GarvoRioSettings are read back by a new instance and reach a
 * game started afterwards. Before each test, the constructor points RM_Config at a fresh temporary
 * data folder and at the games output, reloads DataDictionary and clears the current therapist.
 * The second test also stores the current therapist's display and webcam values. It then runs game
 * 1 and waits for GameIsReady on the shared ManagerLink.Data before comparing what the game side
 * received. Both tests reset the shared Default settings in finally, so saved values do not carry
 * into later tests.
 */
using System;
using System.IO;
using System.Threading;
using GarvoRioManager.Model;
using Ipc;
using RehabManager.RMClasses;
using RM;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection run one after another, so they never share
    /// ManagerLink.Data or the static RM_Config folders at the same time.
    /// </summary>
    [Collection("Link")]
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own Guid-named data
        /// folder and starts from an empty store.
        /// </summary>
        public SettingsTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
            // Loaded only after DataFolder is set, so the dictionary reads the new empty folder.
            DataDictionary.Load();
            // Cleared so Settings.User is looked up again from the new store.
            RM_Doctor.actualDoctor = null;
        }

        [Fact]
        public void SavedSettingsAreReadBackByNewSettings()
        {
            GarvoRioSettings settings = GarvoRioSettings.Default;
            // Stored values of an earlier run would hide a failing Save.
            settings.Reset();
            try
            {
                settings.DetailsLevel = 1;
                settings.MusicOnOff = false;
                settings.KinectScaleX = 120;
                settings.BalanceBoardTiltBackSensitivity = 30;
                // An empty argument still yields the MarkerShape "Ellipse" that is checked below.
                settings.SetEllipse("");
                settings.Save();

                // A new instance, not Default, so the values come from what Save stored rather
                // than from the object in memory.
                var read = new GarvoRioSettings();
                Assert.Equal(1, read.DetailsLevel);
                Assert.False(read.MusicOnOff);
                Assert.Equal(120, read.KinectScaleX);
                Assert.Equal(30, read.BalanceBoardTiltBackSensitivity);
                Assert.Equal("Ellipse", read.MarkerShape);
                // The thumbnail's folder lies under the manager's data folder and is there to be written.
                Assert.Equal(Path.Combine(RM_Config.DataFolder, "Webcam"), read.SaveFolderWebcam);
                Assert.True(Directory.Exists(read.SaveFolderWebcam));
            }
            finally
            {
                settings.Reset();
            }
        }

        [Fact]
        public void GameStartedAfterSettingsChangeGetsThem()
        {
            GarvoRioSettings settings = GarvoRioSettings.Default;
            // DetailsLevel holds an int, while the game side reports the GraphicsDetails value.
            settings.DetailsLevel = (int)GraphicsDetails.Low;
            settings.MusicOnOff = false;
            settings.ColorBlindnessOnOff = true;
            settings.Save();
            // As the window saves the display tab's choice and the front webcam's size: the current therapist's.
            var display = new ResolutionSettingsViewModel { RunInWindow = true };
            // Init fills SelectedResolution, whose width and height are copied to the therapist
            // below.
            display.Init();
            RM_Doctor user = Singleton<Settings>.Instance.User;
            user.settings.runInWindow = display.RunInWindow;
            user.settings.externalDisplayWidth = display.SelectedResolution.Width;
            user.settings.externalDisplayHeight = display.SelectedResolution.Height;
            user.settings.webcamPrimaryWidth = 1280;
            user.settings.webcamPrimaryHeight = 960;
            Singleton<Settings>.Instance.Commit();
            // Reloading and clearing the cached therapist makes the game read the committed
            // values, not the objects edited above.
            DataDictionary.Load();
            RM_Doctor.actualDoctor = null;

            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var ended = new AutoResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            // Subscribed before Run so a fast GameIsReady is not missed.
            manager.GameIsReady += onReady;
            var game = new RM_Game(1);
            game.EventGameEnded += (s, e) => ended.Set();
            try
            {
                game.Run();
                ManagerLink.WaitReady(ready);
                // The parameters lie in the game's process, on its side of the link.
                Assert.Equal(GraphicsDetails.Low, manager.GraphicsDetails);
                Assert.False(manager.MusicEnable);
                Assert.True(manager.EnforceColor);
                // RunInWindow was set to true, so the game is not full screen.
                Assert.False(manager.Fullscreen);
                Assert.Equal(display.SelectedResolution.Width, manager.MonitorWidth);
                Assert.Equal(display.SelectedResolution.Height, manager.MonitorHeight);
                Assert.Equal(1280, manager.WebCamWidth);
                Assert.Equal(960, manager.WebCamHeight);
                // Ending the game early lets its result be checked without playing.
                manager.RaiseForcedStop();
                ManagerLink.Wait(ended, "EventGameEnded");
            }
            finally
            {
                // ManagerLink.Data is shared, so the handler is removed to keep it from firing in
                // later tests.
                manager.GameIsReady -= onReady;
                settings.Reset();
            }
            // A forced stop still leaves a result, with score 0 at level 1.
            Assert.Equal("<Result><Score>0</Score><Level>1</Level></Result>", game.Result);
        }
    }
}
