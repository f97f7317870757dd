/*
 * Checks building, storing, running and deleting patient trainings. Stored trainings are read back
 * with RM_Training.GetAllTrainings and checked for name, positioning time and game order. The
 * running tests start a training and wait for each game's GameIsReady on the shared
 * ManagerLink.Data. They end each game with RaiseForcedStop, then check EventTrainingEnded and the
 * static IsTrainingRunning. Further tests cover removing a game from the library, making a
 * training from a template, and ending when the training's time runs out. NewPatient is also used
 * by StatisticsTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ipc;
using RM;
using RM.Common.DotNetCommon;
using RM.ViewModel;
using Sylelor.RuleMaster.DataAccess;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// In the Link collection with the other classes that drive games, so only one test uses
    /// ManagerLink.Data at a time.
    /// </summary>
    [Collection("Link")]
    public class TrainingTests
    {
        public TrainingTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
        }

        /// <summary>
        /// Commits the patient so it has an IdPatient under which trainings and results are stored.
        /// </summary>
        internal static RM_Patient NewPatient()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.NameFirst = "Anna";
            patient.NameLast = "Nowak";
            patient.Commit();
            return patient;
        }

        [Fact]
        public void PatientTrainingOfTwoGamesRunsInOrderAndStoresResults()
        {
            RM_Patient patient = NewPatient();
            var training = new RM_Training(0, patient) { PositioningTime = 5 };
            training.AddGame(new RM_Game(2));
            training.AddGame(new RM_Game(3));
            Assert.True(training.Commit());
            // SetName follows Commit and returns true for a non-empty name.
            Assert.True(training.SetName("Morning"));

            RM_Training stored = RM_Training.GetAllTrainings(patient).Single();
            Assert.Equal("Morning", stored.Name);
            Assert.Equal(5, stored.PositioningTime);
            Assert.Equal(new[] { 2, 3 }, stored.Games.Select(g => g.IdGame));

            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            // Manual reset, so the signal stays set after the last game, when it is checked with
            // WaitOne(0).
            var ended = new ManualResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            manager.GameIsReady += onReady;
            stored.EventTrainingEnded += (s, e) => ended.Set();
            try
            {
                stored.Start();
                // Start sets the static flag that shows a training is running.
                Assert.True(RM_Training.IsTrainingRunning);
                var gameEnded = new AutoResetEvent(false);
                foreach (RM_Game game in stored.Games)
                {
                    // GameIsReady fires once for each game, in the training's order.
                    ManagerLink.WaitReady(ready);
                    Assert.Equal("Anna", manager.FirstName);
                    // Subscribed after the training, so it runs once the training has handled the end.
                    game.EventGameEnded += (s, e) => gameEnded.Set();
                    manager.RaiseForcedStop();
                    ManagerLink.Wait(gameEnded, "EventGameEnded of game " + game.IdGame);
                }
                // WaitOne(0) does not wait, so the training must already have ended by the time
                // the last game's own handler ran.
                Assert.True(ended.WaitOne(0), "EventTrainingEnded");
                Assert.False(RM_Training.IsTrainingRunning);
            }
            finally
            {
                manager.GameIsReady -= onReady;
            }
            Assert.All(stored.Games, g => Assert.Equal("<Result><Score>0</Score><Level>1</Level></Result>", g.Result));
            // One stored operation for each game, in play order, each at level 1.
            var results = RM_PackageOperator.ReadPatient_operation(patient.IdPatient).ToList();
            Assert.Equal(new[] { 2, 3 }, results.Select(o => (int)o.Element("GlobalId")));
            Assert.All(results, o => Assert.Equal("1", o.Element("GameDetails").Element("Result").Element("Level").Value));
        }

        [Fact]
        public void TrainingWithoutGamesOrNameIsRefused()
        {
            var training = new RM_Training(0, NewPatient());
            Assert.True(training.Commit());
            // An empty name is refused and the name stays empty.
            Assert.False(training.SetName(""));
            Assert.Equal("", training.Name);
            // Starting a training with no games throws.
            Assert.Throws<NullReferenceException>(() => training.Start());
            // The flag is static, so it is cleared to keep later tests from seeing a running
            // training.
            RM_Training.IsTrainingRunning = false;
        }

        [Fact]
        public void TrainingIsAddedRenamedReorderedReadBackInStoredOrderAndDeletedWithItsGames()
        {
            RM_Patient patient = NewPatient();
            var training = new RM_Training { RM_Patient = patient, Name = "Morning" };
            foreach (int id in new[] { 1, 2, 3 })
                training.AddGame(new RM_Game(id));
            Assert.True(training.Commit());
            Assert.Equal("Morning", RM_Training.GetAllTrainings(patient).Single().Name);

            Assert.True(training.SetName("Evening"));
            // Moves one game by one place, turning ids 1, 2, 3 into 1, 3, 2. The change is stored
            // without another Commit.
            training.MoveGame(2, -1);
            RM_Training stored = RM_Training.GetAllTrainings(patient).Single();
            Assert.Equal("Evening", stored.Name);
            Assert.Equal(new[] { 1, 3, 2 }, stored.Games.Select(g => g.IdGame));
            // Order is renumbered from 0 after the move.
            Assert.Equal(new[] { 0, 1, 2 }, stored.Games.Select(g => g.Order));

            Assert.True(stored.Delete());
            Assert.Empty(RM_Training.GetAllTrainings(patient));
            // Delete also removes the training's rows from TabGamesInTraining.
            Assert.Empty(ReadHelper.GetRecordsFromTable("TabGamesInTraining", new TransactionCondition("IdTraining", stored.IdTraining.ToString())).Elements());
        }

        [Fact]
        public void TrainingKeepsItsOtherGamesInOrderWhenOneIsRemovedFromTheLibrary()
        {
            var training = new RM_Training { RM_Patient = NewPatient(), Name = "Morning" };
            foreach (int id in new[] { 3, 1, 2 })
                training.AddGame(new RM_Game(id));
            Assert.True(training.Commit());
            // Removing game 1 from the library takes it out of the training, and the remaining
            // games keep their relative order 3, 2.
            RMSettingsLibWS.PassThroughCommandStatic(PassThrough_CommandEnum.Remove_Game, new RM_Game(1));
            Assert.Equal(new[] { 3, 2 }, RM_Training.GetAllTrainings(training.RM_Patient).Single().Games.Select(g => g.IdGame));
        }

        [Fact]
        public void TrainingMadeFromTheChosenTemplateHasItsNameAndGames()
        {
            RM_Patient patient = NewPatient();
            var model = new RM_Training { RM_Patient = patient, PositioningTime = 10 };
            model.AddGame(new RM_Game(3));
            model.AddGame(new RM_Game(1));
            model.Commit();
            model.SetName("Balance");
            // The template stores the committed training's XML, including its name, positioning
            // time and games.
            new TrainingTemplate { XData = model.GetInXml(), IsDefault = false }.Add();

            TrainingTemplateSelectorViewModel selector = new ViewModelLocator().TrainingTemplateSelector;
            // Adds an empty template beside the stored one, so a new locator finds two templates.
            selector.CreateEmptyCommand.Execute(null);
            Assert.Equal(2, new ViewModelLocator().TrainingTemplateSelector.Templates.Count);

            // The first template is the one made from the model, as the assertions below show.
            TrainingTemplate.Chosen = selector.Templates.First();
            // The stored trainings are loaded first so the one that AddTraining makes is the last
            // in the list.
            patient.Trainings = RM_Training.GetAllTrainings(patient);
            patient.AddTraining(true);
            RM_Training made = RM_Training.GetAllTrainings(patient).Last();
            Assert.Equal("Balance", made.Name);
            Assert.Equal(10, made.PositioningTime);
            Assert.Equal(new[] { 3, 1 }, made.Games.Select(g => g.IdGame));
        }

        [Fact]
        public void TrainingEndsWhenItsTimeRunsOut()
        {
            var training = new RM_Training(0, NewPatient());
            training.AddGame(new RM_Game(2));
            training.AddGame(new RM_Game(3));
            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var ended = new ManualResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            manager.GameIsReady += onReady;
            training.EventTrainingEnded += (s, e) => ended.Set();
            try
            {
                training.Start();
                // StartTime is set by Start.
                Assert.Equal(DateTime.Today, training.StartTime.Date);
                ManagerLink.WaitReady(ready);
                // Stopping the child watch marks the training's time as over, so the training ends
                // with the first game.
                CountDownWatch.Watch.childWatchRunning = false;
                manager.RaiseForcedStop();
                ManagerLink.Wait(ended, "EventTrainingEnded after the first game");
                // Waits three seconds to show that no second game was started.
                Assert.False(ready.WaitOne(TimeSpan.FromSeconds(3)), "the second game started");
            }
            finally
            {
                // The static watch flag is restored even when an assertion fails.
                CountDownWatch.Watch.childWatchRunning = true;
                manager.GameIsReady -= onReady;
            }
        }
    }
}
