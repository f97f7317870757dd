/*
 * Exercises the manager's game library on the catalogue games found from the test output. It
 * covers listing, hiding and unlocking, moving and removing games, committing a parameter and
 * seeing it sent to a game launched over the link, and reading parameters from a game's Globals.
 * Each test starts with a fresh data folder under the temp path and no parsed parameter document,
 * so saved settings do not carry from one test to the next. Tests in the Link collection run one
 * after another, which matters because ManagerLink.Data is static.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Ipc;
using RM;
using Xunit;

namespace Program.Tests
{
    [Collection("Link")]
    public class GameLibraryTests
    {
        public GameLibraryTests()
        {
            // xUnit builds a new class instance per test, so each test writes under its own GUID
            // folder.
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
            RM_Game.CurrentFileData = null;
        }

        [Fact]
        public void LibraryListsReordersHidesAndRemovesCatalogueGames()
        {
            var games = RM_Game.GetAllGames();
            // Listed with ids 1, 2 and 3; the launcher, id 2, is the game used below.
            Assert.Equal(new[] { "AppHost", "Launcher", "Startup" }, games.Select(g => g.Name));

            RM_Game launcher = games[1];
            launcher.Hide = true;
            SaveLoadUtility.SaveGame(launcher);
            Assert.True(new RM_Game(2).Hide);
            // A hidden game is unlocked instead of launched.
            RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Unlock_Game, launcher);
            Assert.False(new RM_Game(2).Hide);

            Assert.Equal(games[0].PathForm, DirMovementTool.GameForm(launcher.PathForm, -1));
            Assert.True(launcher.Move(-1));
            // Already first, the launcher cannot move up again, and no folder one place before it
            // is made.
            Assert.False(launcher.Move(-1));
            Assert.False(Directory.Exists(Path.Combine(RM_Config.GamesFolder, DirMovementTool.GameForm(launcher.PathForm, -1))));
            Assert.Equal(new[] { 2, 1, 3 }, RM_Game.GetAllGames().Select(g => g.IdGame));

            RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Remove_Game, games[0]);
            Assert.Equal(new[] { 2, 3 }, RM_Game.GetAllGames().Select(g => g.IdGame));
        }

        [Fact]
        public void CommittedParameterIsSentToTheGameLaunchedFromTheLibrary()
        {
            RM_GameParam speed = RM_Game.GetAllGames()[1].Params.Single(p => p.IdName == "Speed");
            Assert.Equal(5, speed.ParamValue);
            speed.Value_Double = 7.6;
            Assert.True(speed.HasChanged);
            // The committed value is rounded to a whole number: 7.6 is stored as "8".
            Assert.True(speed.Commit());
            Assert.Equal("8", ManagerSettings.Default.getProperty("PR.Game_2.param_Speed"));

            RM_Game game = new RM_Game(2);
            Assert.Equal(8.0, game.Params.Single(p => p.IdName == "Speed").Value);

            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var ended = new AutoResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            manager.GameIsReady += onReady;
            game.EventGameEnded += (s, e) => ended.Set();
            try
            {
                RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Launch_Game, game);
                ManagerLink.WaitReady(ready);
                XElement sent = XElement.Parse(manager.Parameters);
                // The game receives each param's value as text: the committed 8, then 0 for the
                // other param.
                Assert.Equal(new[] { "8", "0" }, sent.Elements("param").Select(p => (string)p.Attribute("value")));
                manager.RaiseForcedStop();
                ManagerLink.Wait(ended, "EventGameEnded");
            }
            finally
            {
                // ManagerLink.Data outlives the test, so the handler is removed even when an
                // assert fails.
                manager.GameIsReady -= onReady;
            }
            // After a forced stop the game still reports a result, here score 0 at level 1.
            Assert.Equal("<Result><Score>0</Score><Level>1</Level></Result>", game.Result);
        }

        [Fact]
        public void ParameterScreensBuiltReadOnlyAreNotEditable()
        {
            foreach (string name in new[] { "BalanceTargetViewModels.BalanceTargetViewModel", "SlideTrackViewModels.SlideTrackViewModel" })
            {
                // Built by reflection from RM_Game's assembly, each with an empty Parameter
                // element and false as the second argument.
                object model = Activator.CreateInstance(typeof(RM_Game).Assembly.GetType(name), new XElement("Parameter"), false);
                Assert.False((bool)model.GetType().GetProperty("IsEditable").GetValue(model));
            }
        }

        [Fact]
        public void ParametersComeFromTheGlobalsOfTheirGame()
        {
            RM_Game.CurrentFileData = XDocument.Parse(
                "<GameParameters>" +
                "<Globals idGameGlobal='7'><param idParam='1' idName='Speed' name='Speed' description='' minValue='1' maxValue='10' value='5' isDynamic='0' renderType='0'/></Globals>" +
                "<Globals idGameGlobal='3'><param idParam='1' idName='Side' name='Side' description='' minValue='0' maxValue='2' value='1' isDynamic='1' renderType='10'/></Globals>" +
                "</GameParameters>");
            // Found by the id of the Globals, not by its place.
            RM_GameParam side = new RM_GameParam(1, 3);
            // Side has isDynamic 1 and renderType 10 and is not a slider; Speed in Globals 7, with
            // 0 for both, is.
            Assert.Equal(new object[] { "Side", 0.0, 2.0, false }, new object[] { side.Name, side.RangeMin, side.Max, side.IsSlider() });
            Assert.True(new RM_GameParam(1, 7).IsSlider());

            RM_Game game = new RM_Game(3);
            RM_GameParam fromGame = RM_GameParam.GetParam(1, game);
            Assert.Equal((int)ParamRenderType.SidePreference, fromGame.RenderType);
            Assert.Equal(1.0, fromGame.Value);
            // Game 3's Globals holds only idParam 1, so asking for 2 gives null.
            Assert.Null(RM_GameParam.GetParam(2, game));
        }

        [Fact]
        public void AnglesOfARangeAngleParameterAreBitsOfItsValue()
        {
            var param = new RM_GameParam { ParamValue = 5 };
            int changes = 0;
            param.EventParamValueChanged += (s, e) => changes++;
            // Value 5 is binary 101: bit 0 gives 0° and bit 2 gives 60°, so bit n stands for 30·n
            // degrees.
            Assert.Equal(new[] { 0, 60 }, param.Angles);
            param.Angles.Add(90);
            // Adding 90°, bit 3 worth 8, folds into the value when the change is raised: 1 + 4 + 8
            // = 13.
            param.RaiseParamChangedEvent(-100, param.Angles.Count, RM_GameParamChangedReason.AddAngle);
            Assert.Equal(13, param.ParamValue);
            Assert.True(param.HasChanged);
            Assert.Equal("0, 60, 90", param.ValueAsString);
            // Each new value is told once, however it is set.
            param.ParamValue = 1;
            // One change comes from the raised event and one from the setter; the ParamValue set
            // in the initializer came before the handler was added.
            Assert.Equal(2, changes);
        }
    }
}
