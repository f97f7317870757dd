/*
 * Tests the patient record through MngrFacade and RM_Patient. A patient is created by last name,
 * edited field by field, committed, read back, searched by text and category, and removed. Other
 * tests add trainings and evaluations and query played games, export one patient and import into
 * another, and write biofeedback results to a spreadsheet file. As in the note tests, each
 * instance gets a fresh temp DataFolder and deletes it in Dispose. The collection defined here
 * turns off parallel runs, because every test changes that static folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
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
        public void PatientAddedByNameIsEditedStoredReadBackFilteredAndRemoved()
        {
            RM_Patient patient = MngrFacade.CreateNewPatient("Nowak");
            // CreateNewPatient stores the patient at once: it reads back before any Commit.
            Assert.Equal("Nowak", RM_Patient.GetPatient(patient.IdPatient).NameLast);

            patient.NameFirst = "Anna";
            patient.NameLast = "Nowak-Kowalska";
            patient.PatientId = "P-17";
            patient.Address = "Long Street 5";
            patient.City = "Gdansk";
            patient.Zip = "80-001";
            patient.PhoneHome = "111";
            patient.PhoneWork = "222";
            patient.PhoneMobile = "333";
            patient.Email = "anna@example.org";
            patient.Sex = EnumSex.Female;
            patient.Birthdate = new DateTime(1950, 3, 4);
            patient.Categories.Add("Stroke");
            patient.Diagnosis = "stroke";
            Assert.True(patient.Commit());
            // The next patient added takes the id one above the committed one.
            Assert.Equal(patient.IdPatient + 1, RM_Patient.AddPatient().IdPatient);

            RM_Patient read = RM_Patient.GetPatient(patient.IdPatient);
            // An object array, so strings and the enum value are compared element by element.
            Assert.Equal(new[] { "Anna", "Nowak-Kowalska", "P-17", "Long Street 5", "Gdansk", "80-001", "111", "222", "333", "anna@example.org", EnumSex.Female, "stroke" },
                new[] { read.NameFirst, read.NameLast, read.PatientId, read.Address, read.City, read.Zip, read.PhoneHome, read.PhoneWork, read.PhoneMobile, read.Email, read.Sex, read.Diagnosis });
            Assert.Equal(new DateTime(1950, 3, 4), read.Birthdate);
            // Name is the first name, a space, then the last name.
            Assert.Equal("Anna Nowak-Kowalska", read.Name);
            Assert.True(read.ContainsCategory("Stroke"));
            Assert.Empty(read.GetGamesPlayed());

            MngrFacade.CreateNewPatient("Smith");
            // The lowercase "kowal" finds "Nowak-Kowalska", so the text search ignores case and
            // matches part of the last name.
            Assert.Equal(new[] { patient.IdPatient }, MngrFacade.GetPatients("kowal", null).Select(p => p.IdPatient));
            Assert.Equal(new[] { patient.IdPatient }, MngrFacade.GetPatients("", new RM_PatientCategory { Name = "Stroke" }).Select(p => p.IdPatient));
            // Empty text and a null category list every patient: here the two created.
            Assert.Equal(2, MngrFacade.GetPatients("", null).Count);

            Assert.True(read.Remove());
            // The second Remove returns false, since the patient is already gone; GetPatient then
            // throws.
            Assert.False(read.Remove());
            Assert.ThrowsAny<Exception>(() => RM_Patient.GetPatient(patient.IdPatient));
            Assert.Equal(new[] { "Smith" }, MngrFacade.GetPatients("", null).Select(p => p.Name));
        }

        [Fact]
        public void AnEmptyNameAddsNoPatient()
        {
            // Both an empty and a null name return null and store nothing.
            Assert.Null(MngrFacade.CreateNewPatient(""));
            Assert.Null(MngrFacade.CreateNewPatient(null));
            Assert.Empty(MngrFacade.GetPatients("", null));
        }

        [Fact]
        public void AddTestStoresOneOperationPerGame()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.Commit();
            RM_Training training = new RM_Training(0, patient);
            // Game 2 is added twice, so the training holds three games.
            foreach (int id in new[] { 2, 1, 2 })
                training.AddGame(new RM_Game(id));
            patient.AddTest(training);
            RM_Training evaluation = new RM_Training(7, patient) { IsEvaluation = true };
            evaluation.AddGame(new RM_Game(3));
            patient.AddTest(evaluation);

            // Across both tests, each game id appears once, in ascending order.
            Assert.Equal(new[] { 1, 2, 3 }, patient.GetGamesPlayed().Select(g => g.IdGame));
            Assert.Equal(2, patient.GetDatesGamePlayed(2).Count);
            // Within training 0 the list keeps the duplicate: 1, 2, 2.
            Assert.Equal(new[] { 1, 2, 2 }, patient.GetGamesPlayed(0).Select(g => g.IdGame));
            Assert.Equal(new[] { 3 }, patient.GetGamesPlayed(7).Select(g => g.IdGame));
            // Only the test flagged as an evaluation is returned, with its id 7.
            Assert.Equal(7, patient.GetEvaluations().Single().IdTraining);
        }

        [Fact]
        public void ExportAndImportCarryAPatientsTrainingsAndResultsToAnother()
        {
            RM_Patient source = MngrFacade.CreateNewPatient("Nowak");
            source.NameFirst = "Anna";
            source.Commit();
            RM_Training training = new RM_Training(0, source);
            training.AddGame(new RM_Game(2));
            source.AddTest(training);
            RM_Patient target = MngrFacade.CreateNewPatient("Smith");
            // A training package of the source: any package will do.
            string trainingDir = Path.Combine(RM_Config.DataFolder, RM_PackageOperator.GetPatientTrainingDirPath(source.IdPatient));
            Directory.CreateDirectory(trainingDir);
            // The target's patient package is copied in only to give the source a training file
            // named 5.package.
            File.Copy(Path.Combine(RM_Config.DataFolder, RM_PackageOperator.GetPatientPackagePath(target.IdPatient)), Path.Combine(trainingDir, "5.package"));

            source.Export();
            target.Import();

            RM_Patient imported = RM_Patient.GetPatient(target.IdPatient);
            Assert.Equal("Anna Nowak", imported.Name);
            Assert.Equal(new[] { 2 }, imported.GetGamesPlayed().Select(g => g.IdGame));
            // The expected path joins the directory and file name with '/'.
            string copied = RM_PackageOperator.GetPatientTrainingDirPath(target.IdPatient) + "/5.package";
            Assert.Equal(new[] { copied }, RM_PackageOperator.GetTrainingPackagePackages(RM_PackageOperator.GetPatientTrainingDirPath(target.IdPatient)));
            // The imported details keep the target's own Id, not the source's.
            Assert.Equal(target.IdPatient, (int)RM_PackageOperator.ReadPatientDetails(target.IdPatient).Element("Id"));
            // Export leaves the source patient's record as it was.
            Assert.Equal("Anna Nowak", RM_Patient.GetPatient(source.IdPatient).Name);
            // The export file is written to the system temp folder, outside DataFolder, so Dispose
            // would not remove it.
            File.Delete(Path.Combine(Path.GetTempPath(), "GarvoRioPatient_Export.package"));
        }

        [Fact]
        public void ExportToExcelWritesARowForEachBiofeedbackOperation()
        {
            RM_Patient patient = MngrFacade.CreateNewPatient("Nowak");
            // The first operation has redo 3 and right 7; the second has redo 9 only.
            RM_PackageOperator.AddPatient_operation(patient.IdPatient, new[]
            {
                new XElement("operation", new XElement("GlobalId", 1), new XElement("GameDetails",
                    new XElement("Levelvisualisation_fish", new XElement("redo", 3), new XElement("right", 7)))),
                new XElement("operation", new XElement("GlobalId", 2), new XElement("GameDetails",
                    new XElement("Levelvisualisation_fish", new XElement("redo", 9)))),
            });
            string path = Path.Combine(RM_Config.DataFolder, "patient.xls");

            Assert.True(patient.ExportToExcel(path));

            // One tab-separated line is expected, with 3 in the first column, 7 in the sixth and
            // '-' in every other.
            Assert.Equal(new[] { "3\t-\t-\t-\t-\t7\t-" }, File.ReadAllLines(path));
        }
    }
}
