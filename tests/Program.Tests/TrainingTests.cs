using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ipc;
using RM;
using Sylelor.RuleMaster.DataAccess;
using Xunit;

namespace Program.Tests
{
    [Collection("Link")]
    public class TrainingTests
    {
        public TrainingTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
        }

        static RM_Patient NewPatient()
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
            Assert.True(training.SetName("Morning"));

            RM_Training stored = RM_Training.GetAllTrainings(patient).Single();
            Assert.Equal("Morning", stored.Name);
            Assert.Equal(5, stored.PositioningTime);
            Assert.Equal(new[] { 2, 3 }, stored.Games.Select(g => g.IdGame));

            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var ended = new ManualResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            manager.GameIsReady += onReady;
            stored.EventTrainingEnded += (s, e) => ended.Set();
            try
            {
                stored.Start();
                Assert.True(RM_Training.IsTrainingRunning);
                var gameEnded = new AutoResetEvent(false);
                foreach (RM_Game game in stored.Games)
                {
                    ManagerLink.WaitReady(ready);
                    Assert.Equal("Anna", manager.FirstName);
                    // Subscribed after the training, so it runs once the training has handled the end.
                    game.EventGameEnded += (s, e) => gameEnded.Set();
                    manager.RaiseForcedStop();
                    ManagerLink.Wait(gameEnded, "EventGameEnded of game " + game.IdGame);
                }
                Assert.True(ended.WaitOne(0), "EventTrainingEnded");
                Assert.False(RM_Training.IsTrainingRunning);
            }
            finally
            {
                manager.GameIsReady -= onReady;
            }
            Assert.All(stored.Games, g => Assert.Equal("<Result><Score>0</Score><Level>1</Level></Result>", g.Result));
            var results = RM_PackageOperator.ReadPatient_operation(patient.IdPatient).ToList();
            Assert.Equal(new[] { 2, 3 }, results.Select(o => (int)o.Element("GlobalId")));
            Assert.All(results, o => Assert.Equal("1", o.Element("GameDetails").Element("Result").Element("Level").Value));
        }

        [Fact]
        public void TrainingWithoutGamesOrNameIsRefused()
        {
            var training = new RM_Training(0, NewPatient());
            Assert.True(training.Commit());
            Assert.False(training.SetName(""));
            Assert.Equal("", training.Name);
            Assert.Throws<NullReferenceException>(() => training.Start());
            RM_Training.IsTrainingRunning = false;
        }
    }
}
