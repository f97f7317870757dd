using System;
using System.IO;
using System.Linq;
using RM;
using Sylelor.RuleMaster.DataAccess;
using Xunit;

namespace Program.Tests
{
    /// <summary>The tests that point RM_Config.DataFolder somewhere run one at a time.</summary>
    [CollectionDefinition("RM data folder", DisableParallelization = true)]
    public class RmDataFolderCollection { }

    [Collection("RM data folder")]
    public class PatientTests : IDisposable
    {
        public PatientTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "PatientTests-" + Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            if (Directory.Exists(RM_Config.DataFolder))
                Directory.Delete(RM_Config.DataFolder, true);
        }

        [Fact]
        public void PatientIsStoredReadBackAndRemoved()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.Birthdate = new DateTime(1950, 3, 4);
            patient.Sex = "F";
            patient.Diagnosis = "stroke";
            Assert.True(patient.Commit());
            Assert.Equal(patient.IdPatient + 1, RM_Patient.AddPatient().IdPatient);

            RM_Patient read = RM_Patient.GetPatient(patient.IdPatient);
            Assert.Equal(new DateTime(1950, 3, 4), read.Birthdate);
            Assert.Equal("F", read.Sex);
            Assert.Equal("stroke", read.Diagnosis);
            Assert.Empty(read.GetGamesPlayed());

            Assert.True(read.Remove());
            Assert.False(read.Remove());
            Assert.ThrowsAny<Exception>(() => RM_Patient.GetPatient(patient.IdPatient));
        }

        [Fact]
        public void AddTestStoresOneOperationPerGame()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.Commit();
            RM_Training training = new RM_Training(0, patient);
            foreach (int id in new[] { 2, 1, 2 })
                training.AddGame(new RM_Game(id));
            patient.AddTest(training);
            RM_Training evaluation = new RM_Training(7, patient) { IsEvaluation = true };
            evaluation.AddGame(new RM_Game(3));
            patient.AddTest(evaluation);

            Assert.Equal(new[] { 1, 2, 3 }, patient.GetGamesPlayed().Select(g => g.IdGame));
            Assert.Equal(2, patient.GetDatesGamePlayed(2).Count);
            Assert.Equal(new[] { 1, 2, 2 }, patient.GetGamesPlayed(0).Select(g => g.IdGame));
            Assert.Equal(new[] { 3 }, patient.GetGamesPlayed(7).Select(g => g.IdGame));
            Assert.Equal(7, patient.GetEvaluations().Single().IdTraining);
        }
    }
}
