/*
 * Checks how biofeedback results reach statistics and the library display lists, and how
 * XmlManagement stores exercise results. The first test runs a two-game training through
 * ManagerLink.RunTraining. It collects the levels passed to an RM_Statistic's GameResult, then
 * reads the training, games and levels back through RM_LibraryManager for the current patient. The
 * second test writes operation entries directly with RM_PackageOperator. It follows the
 * BiofeedbackGlobal, BiofeedbackUse and BiofeedbackLevel nesting as uses and levels are added and
 * removed. The third writes through a file name containing XXX and reads from the LessonTraining
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using GarvoRio_Manager;
using Ipc;
using RM;
using Sylelor.RuleMaster.DataAccess;
using Xunit;

namespace Program.Tests
{
    [Collection("Link")]
    public class StatisticsTests
    {
        /// <summary>
        /// Each test gets a fresh data folder, so stored patients and trainings from other tests
        /// are not seen.
        /// </summary>
        public StatisticsTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "rm-" + Guid.NewGuid());
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
        }

        [Fact]
        public void TrainingResultsRaiseGameResultAndFillTheListsToDisplay()
        {
            // The shared helper commits the patient, so it has an IdPatient to store results
            // under.
            RM_Patient patient = TrainingTests.NewPatient();
            var arrived = new List<RM_BiofeedbackLevel>();
            ResultHandler onResult = level => arrived.Add(level);
            // The statistic of the second game hears its result only.
            var statistic = new RM_Statistic { IdGameGlobal = 3 };
            statistic.GameResult += onResult;
            try
            {
                // Runs games 2 and 3 as one training and returns after both have ended.
                ManagerLink.RunTraining(patient, 2, 3);
            }
            finally
            {
                // Removed in finally so the statistic is not notified after the test, even if the
                // run throws.
                statistic.GameResult -= onResult;
            }
            // The game reported <Result><Score>0</Score><Level>1</Level></Result> while it ran.
            Assert.Equal(new[] { 1 }, arrived.Select(l => l.Level));

            // The display lists read from actualPatient, so it is set to a freshly read patient
            // first.
            RM_Patient.actualPatient = RM_Patient.GetPatient(patient.IdPatient);
            // Single: the run stored exactly one training.
            RM_BiofeedbackTraining stored = RM_LibraryManager.GetBiofeedbackTrainingsListToDisplay().Single();
            Assert.Equal(new[] { 2, 3 }, RM_LibraryManager.GetBiofeedbackGamesListToDisplay().Select(g => g.IdGameGlobal));
            List<RM_BiofeedbackLevel> levels = RM_LibraryManager.GetBiofeedbackLevelsListToDisplay();
            // One level per game, in the order the games were played.
            Assert.Equal(new[] { 2, 3 }, levels.Select(l => l.Parent.IdGame));
            Assert.All(levels, l => Assert.Equal("1", l.Name));
            // The stored result is the score of 0 that the game reported.
            Assert.Equal(new[] { 0.0 }, levels[0].Statistic.Results);

            // The training XML is stored with the patient: read again, it holds the same entries once.
            RM_Patient.actualPatient = RM_Patient.GetPatient(patient.IdPatient);
            Assert.Equal(new[] { 2, 3 }, RM_LibraryManager.GetBiofeedbackLevelsListToDisplay().Select(l => l.Parent.IdGame));
            // Two BiofeedbackLevel entries, one per game: reading the patient twice did not
            // duplicate them.
            Assert.Equal(2, RM_PackageOperator.ReadPatientBiofeedback(patient.IdPatient).Descendants("BiofeedbackLevel").Count());
        }

        [Fact]
        public void BiofeedbackEntriesAddedAndRemovedLandInTheirContainers()
        {
            RM_Patient patient = TrainingTests.NewPatient();
            // One training run: game 2 played at level 1, then at level 2.
            RM_PackageOperator.AddPatient_operation(patient.IdPatient, new[] { 1, 2 }.Select(level => new XElement("operation",
                new XElement("GlobalId", 2), new XElement("DateTime", "2026-01-02 10:00:00"), new XElement("EvaluationId", 0),
                new XElement("GameDetails", new XElement("Result", new XElement("Score", 10 * level), new XElement("Level", level))))));

            // Both operations name GlobalId 2, so they end up in one training, one global game and
            // one use.
            RM_BiofeedbackGameGlobal gameGlobal = patient.BiofeedbackTrainings.Single().BiofeedbackGamesGlobal.Single();
            RM_BiofeedbackGameUse gameUse = gameGlobal.BiofeedbackGameUses.Single();
            // Each result is the Score of its operation, 10 × level, giving 10 and 20.
            Assert.Equal(new[] { 10, 20 }, gameUse.BiofeedbackLevels.Select(l => l.Result));
            // Adds a second use for game 3 holding one entry at level 4.
            gameGlobal.CreateBiofeedbackGameUse(3).CreateBiofeedbackLevel(4);

            // Re-read on each call, so every assertion sees the XML as stored after the latest
            // change.
            Func<XElement> global = () => RM_PackageOperator.ReadPatientBiofeedback(patient.IdPatient).Descendants("BiofeedbackGlobal").Single();
            Assert.Equal(new[] { "2", "3" }, global().Element("BiofeedbackUseDetails").Elements("BiofeedbackUse").Select(u => u.Element("GameId").Value));
            XElement levelDetails = global().Descendants("BiofeedbackUse").First().Element("BiofeedbackLevelDetails");
            // Level Ids are numbered from 0 within their use.
            Assert.Equal(new[] { "0", "1" }, levelDetails.Elements("BiofeedbackLevel").Select(l => l.Element("Id").Value));
            Assert.Equal(new[] { "1", "2" }, levelDetails.Elements("BiofeedbackLevel").Select(l => l.Element("Level").Value));

            // Removing the first use also drops its two levels, leaving only game 3's use with its
            // level 4.
            gameUse.Remove();
            XElement uses = global().Element("BiofeedbackUseDetails");
            Assert.Equal("3", uses.Elements("BiofeedbackUse").Single().Element("GameId").Value);
            Assert.Equal("4", uses.Descendants("BiofeedbackLevel").Single().Element("Level").Value);
        }

        [Fact]
        public void ExerciseResultsAreKeptInTheirTestTypesFileAndNumberedOn()
        {
            string file = Path.Combine(RM_Config.DataFolder, "XXX.xml");
            // The first call creates the file, and the second appends a second entry.
            XmlManagement.AddExerciseResult(file, "5", "12", true);
            XmlManagement.AddExerciseResult(file, "5", "10", true);
            // The results are not in the named file but in the same folder under LessonTraining in
            // place of XXX.
            string stored = file.Replace("XXX", "LessonTraining");
            // Test numbers are two-digit strings counted on from the existing entries: "01", then
            // "02".
            Assert.Equal(new[] { "01", "02" }, XDocument.Load(stored).Descendants("TestResult").Select(t => (string)t.Attribute("test")));

            // The added Note under TestResults must not shift the positional Exercise[2] lookup
            // below.
            XmlManagement.AddNode(stored, "TestResults", "Note", "slow");
            Assert.Equal("10", XmlManagement.GetXPathValue(stored, "TestResults/Exercise[2]/TestResult/@time"));
            // When the XPath matches nothing, GetXPathValue returns an empty string rather than
            // null.
            Assert.Equal("", XmlManagement.GetXPathValue(stored, "TestResults/Exercise[@exerciseNr = 6]"));
        }
    }
}
