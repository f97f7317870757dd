using System;
using System.IO;
using System.Threading;
using Ipc;
using RM;
using Xunit;

namespace Program.Tests
{
    [Collection("Link")]
    public class SettingsTests
    {
        public SettingsTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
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
                settings.SetEllipse("");
                settings.Save();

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
            settings.DetailsLevel = (int)GraphicsDetails.Low;
            settings.MusicOnOff = false;
            settings.ColorBlindnessOnOff = true;
            settings.Save();

            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var ended = new AutoResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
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
                manager.RaiseForcedStop();
                ManagerLink.Wait(ended, "EventGameEnded");
            }
            finally
            {
                manager.GameIsReady -= onReady;
                settings.Reset();
            }
            Assert.Equal("<Result><Score>0</Score><Level>1</Level></Result>", game.Result);
        }
    }
}
