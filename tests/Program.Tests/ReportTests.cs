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
    public class ReportTests
    {
        public ReportTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
        }

        /// <summary>Runs the patient's training of the games to its end, as the training test does.</summary>
        static void RunTraining(RM_Patient patient, params int[] games)
        {
            var training = new RM_Training(0, patient);
            foreach (int game in games)
                training.AddGame(new RM_Game(game));
            Assert.True(training.Commit());
            ManagerData manager = ManagerLink.Data;
            var ready = new AutoResetEvent(false);
            var gameEnded = new AutoResetEvent(false);
            EventHandler onReady = (s, e) => ready.Set();
            manager.GameIsReady += onReady;
            try
            {
                training.Start();
                foreach (RM_Game game in training.Games)
                {
                    ManagerLink.WaitReady(ready);
                    game.EventGameEnded += (s, e) => gameEnded.Set();
                    manager.RaiseForcedStop();
                    ManagerLink.Wait(gameEnded, "EventGameEnded of game " + game.IdGame);
                }
            }
            finally
            {
                manager.GameIsReady -= onReady;
            }
        }

        [Fact]
        public void ReportOfATrainingHoldsItsGamesResultsPatientAndTherapist()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.NameFirst = "Anna";
            patient.NameLast = "Nowak";
            patient.Commit();
            ApplicationController.IdLoggedTherapist = 7;
            RunTraining(patient, 2, 3);

            RM_Report report = RM_Report.GetReports(patient).Single();
            Assert.Same(patient, report.Patient);
            Assert.Equal(RM_Report.ReportType.Standard, report.Type);
            Assert.Equal(new[] { 2, 3 }, report.Games.Select(g => g.IdGame));
            Assert.Equal(new[] { 0.0, 0.0 }, report.Biofeedbacks["Score"]);
            Assert.Equal(new[] { 1.0, 1.0 }, report.Biofeedbacks["Level"]);
            Assert.Equal(7, report.Session.IdTherapist);
            Assert.Equal(2, report.Session.IdGameGlobal);
            string games = string.Join(", ", report.Games.Select(g => g.Name));
            Assert.Equal("Anna Nowak played " + games, report.Translate("#PATIENT# played #GAME##HOSPITAL#", true));
            Assert.True(report.HasMemberOrSubClassMemberWithTag("#RESULTS#", RM_Report.ReportElementTags.DataDisplayed.ToString()));
            // The patient's Id is not kept, so the therapy's number stays hidden.
            Assert.True(report.HasMemberOrSubClassMemberWithTag("#TERAPIA#", RM_Report.ReportElementTags.DataHidden.ToString()));
        }
    }
}
