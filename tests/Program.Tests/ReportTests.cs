/*
 * Tests reports built from a patient's stored sessions: one from a real training run through the
 * manager link, one header from saved hospital data, and several from operations written straight
 * into the package. The constructor gives each test a fresh data folder and sets the games folder
 * five levels above the test output. It also reloads DataDictionary and clears
 * RM_Doctor.actualDoctor, so no cached doctor carries over. The class joins the "Link" collection
 * because one test starts game processes through ManagerLink.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using GarvoRioManager.Model;
using Ipc;
using RehabManager.RMClasses;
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
            // Five ".." steps up from the test assembly's base directory.
            RM_Config.GamesFolder = ManagerLink.Output(Path.Combine("..", "..", "..", "..", ".."));
            DataDictionary.Load();
            RM_Doctor.actualDoctor = null;
        }


        [Fact]
        public void ReportOfATrainingHoldsItsGamesResultsPatientAndTherapist()
        {
            RM_Patient patient = TrainingTests.NewPatient();
            RM_Doctor therapist = Singleton<RM.Settings>.Instance.User;
            therapist.Givenname = "Eva";
            therapist.Surname = "Berg";
            Singleton<RM.Settings>.Instance.Commit();
            // Runs games 2 and 3 to their end, each stopped by a forced stop.
            ManagerLink.RunTraining(patient, 2, 3);

            RM_Report report = RM_Report.GetReports(patient).Single();
            Assert.Same(patient, report.Patient);
            Assert.Equal(RM_Report.ReportType.Standard, report.Type);
            Assert.Equal(new[] { 2, 3 }, report.Games.Select(g => g.IdGame));
            // Each game stopped this way reports Score 0 and Level 1.
            Assert.Equal(new[] { 0.0, 0.0 }, report.Biofeedbacks["Score"]);
            Assert.Equal(new[] { 1.0, 1.0 }, report.Biofeedbacks["Level"]);
            // The session's therapist is the one using the manager.
            Assert.Equal(therapist.IdDoctor, report.Session.IdTherapist);
            Assert.Equal("Eva Berg", report.Translate("#THERAPIST#", true));
            Assert.Equal(2, report.Session.IdGameGlobal);
            string games = string.Join(", ", report.Games.Select(g => g.Name));
            // #HOSPITAL# adds nothing here, since no hospital data was saved in this test.
            Assert.Equal("Anna Nowak played " + games, report.Translate("#PATIENT# played #GAME##HOSPITAL#", true));
            Assert.True(report.HasMemberOrSubClassMemberWithTag("#RESULTS#", RM_Report.ReportElementTags.DataDisplayed.ToString()));
            // The patient's Id is not kept, so the therapy's number stays hidden.
            Assert.True(report.HasMemberOrSubClassMemberWithTag("#TERAPIA#", RM_Report.ReportElementTags.DataHidden.ToString()));
        }

        [Fact]
        public void HospitalDataSavedHeadTheReportAfterTheDataIsReadAnew()
        {
            RM_Doctor user = Singleton<RM.Settings>.Instance.User;
            user.CommercialBrand = "St. Anna";
            user.Department.Name = "Neurology";
            user.Department.ZIP = "1010";
            user.Department.City = "Vienna";
            Singleton<RM.Settings>.Instance.Commit();

            // The reload and the cleared doctor make the header come from stored data, not from
            // the object just edited.
            DataDictionary.Load();
            RM_Doctor.actualDoctor = null;
            // No patient is needed for these tags: brand, department, then ZIP and city joined by
            // a space.
            Assert.Equal("St. Anna, Neurology, 1010 Vienna", new RM_Report(null).Translate("#HOSPITAL#, #DEPARTMENT#, #HOSPITAL_CITY#", true));
        }

        static XElement Operation(int idSession, int idGame, string date)
        {
            // Score is the game id times 10, so game 2 scores 20 and game 3 scores 30.
            return new XElement("operation", new XElement("IdSession", idSession), new XElement("GlobalId", idGame),
                new XElement("DateTime", date), new XElement("EvaluationId", 0),
                new XElement("GameDetails", new XElement("Result", new XElement("Score", idGame * 10))));
        }

        [Fact]
        public void EachStoredSessionIsOneReportTheNewestFirst()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.Commit();
            // Session 1 holds games 2 and 3; session 2 holds game 1, one day later.
            RM_PackageOperator.AddPatient_operation(patient.IdPatient, new[] { Operation(1, 2, "2026-01-01 10:00:00"), Operation(1, 3, "2026-01-01 10:00:00") });
            RM_PackageOperator.AddPatient_operation(patient.IdPatient, new[] { Operation(2, 1, "2026-01-02 10:00:00") });

            var reports = RM_Report.GetReports(patient);
            // The newest session comes first, so reports[1] is session 1.
            Assert.Equal(new[] { 2, 1 }, reports.Select(r => r.Session.IdSession));
            Assert.Equal(new[] { 10.0 }, reports[0].Biofeedbacks["Score"]);
            Assert.Equal(new[] { 20.0, 30.0 }, reports[1].Biofeedbacks["Score"]);
            Assert.Equal("Games: Launcher, Startup", reports[1].Translate("#ReportGame# #GAME#", true));
            // With true, an unknown tag is dropped; with false, on the next line, it is left as
            // written.
            Assert.Equal("Launcher: Score 20" + Environment.NewLine + "Startup: Score 30", reports[1].Translate("#RESULTS##Unknown#", true));
            Assert.Equal("#Unknown#", reports[1].Translate("#Unknown#", false));
            // A session not in TabSessions has no therapist.
            Assert.Equal(0, reports[1].Session.IdTherapist);
        }
    }
}
