/*
 * Tests how notes are stored and read. Patient notes are checked through a data context and
 * through the patient's own AddNote, ListNotes and RemoveNote calls. Game notes are checked with
 * their per-level link rows, and training notes are kept in a patient's biofeedback package. Each
 * test instance points RM_Config.DataFolder at a new GUID-named temp folder and Dispose deletes
 * it, so every test starts with an empty store. The shared collection stops these tests from
 * running while others change the same static folder. Several steps build a fresh RM_DataContext
 * to check what was really written, not what one context holds in memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RM;
using Xunit;

namespace Program.Tests
{
    [Collection("RM data folder")]
    public class NoteTests : IDisposable
    {
        public NoteTests()
        {
            // The "N" format gives 32 hex digits with no hyphens, which keeps the folder name
            // plain.
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "NoteTests-" + Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            // The folder is created only when a test writes data, so its existence is checked
            // before the recursive delete.
            if (Directory.Exists(RM_Config.DataFolder))
                Directory.Delete(RM_Config.DataFolder, true);
        }

        [Fact]
        public void PatientNotesOfTheContextAreThoseThePatientLists()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.Commit();
            RM_DataContext context = new RM_DataContext();
            // Both notes come from doctor 4, and the second is one day later than the first.
            RM_NotePatient first = new RM_NotePatient { IdPatient = patient.IdPatient, IdDoctor = 4, Body = "walks alone", DateStamp = new DateTime(2026, 1, 1) };
            RM_NotePatient second = new RM_NotePatient { IdPatient = patient.IdPatient, IdDoctor = 4, Body = "tired", DateStamp = new DateTime(2026, 1, 2) };
            context.RM_NotesPatient.InsertOnSubmit(first);
            context.RM_NotesPatient.InsertOnSubmit(second);
            // A note for the next patient id, which the list below must leave out.
            context.RM_NotesPatient.InsertOnSubmit(new RM_NotePatient { IdPatient = patient.IdPatient + 1, Body = "another patient" });
            context.SubmitChanges();
            // The later note comes first, and the other patient's note is not listed.
            Assert.Equal(new[] { "tired", "walks alone" }, patient.ListNotes().Select(n => n.Body));

            // Edited as CtrlNotePatient does when it unloads, and deleted as its delete button does.
            RM_DataContext reread = new RM_DataContext();
            RM_NotePatient row = reread.RM_NotesPatient.Single(n => n.Id == first.Id);
            // A freshly read row reports no changes; setting Title and Body turns HasChanges on.
            Assert.False(row.HasChanges);
            row.Title = "gait";
            row.Body = "walks with a stick";
            Assert.True(row.HasChanges);
            // The edit and the delete go out in one SubmitChanges.
            reread.RM_NotesPatient.DeleteOnSubmit(reread.RM_NotesPatient.Single(n => n.Id == second.Id));
            reread.SubmitChanges();
            // The one row left for the patient is the same object the context already tracks.
            Assert.Same(row, reread.RM_NotesPatient.Single(n => n.IdPatient == patient.IdPatient));

            // GetPatient reads anew: the saved note has the new title and body, with its Id,
            // doctor and date unchanged.
            RM_NotePatient kept = RM_Patient.GetPatient(patient.IdPatient).ListNotes().Single();
            Assert.Equal(new object[] { first.Id, "gait", "walks with a stick", 4, new DateTime(2026, 1, 1) },
                new object[] { kept.Id, kept.Title, kept.Body, kept.IdDoctor, kept.DateStamp });

            // The patient's own calls write the same rows.
            RM_NotePatient added = patient.AddNote("sleeps well");
            // AddNote stores the doctor id of the current user in Settings.
            Assert.Equal(Singleton<Settings>.Instance.User.IdDoctor, new RM_DataContext().RM_NotesPatient.Single(n => n.Id == added.Id).IdDoctor);
            // After the second note was deleted, the newly added note and the first are the only
            // rows, the new one with the higher id.
            Assert.Equal(new[] { added.Id, first.Id }, new RM_DataContext().RM_NotesPatient.Where(n => n.IdPatient == patient.IdPatient).Select(n => n.Id).OrderByDescending(id => id));
            // RemoveNote is handed the instance from the patient's own Notes list.
            patient.RemoveNote(patient.Notes.Single(n => n.Id == first.Id));
            Assert.Equal(new[] { "sleeps well" }, new RM_DataContext().RM_NotesPatient.Where(n => n.IdPatient == patient.IdPatient).Select(n => n.Body));
        }

        [Fact]
        public void GameNoteIsStoredWithItsLevelsAndDoctorsAndReadBackAsTheGameNotes()
        {
            // As CtrlNotesGame adds notes: the game's one note, updated by each new note, and a row
            // for each level linking to it.
            RM_DataContext context = new RM_DataContext();
            // Two notes for game 2, at levels 3 and 4 from doctors 5 and 6, with one note for game
            // 7 in between.
            foreach (var added in new[] { new { Game = 2, Level = 3, Doctor = 5, Body = "slow start" }, new { Game = 7, Level = 1, Doctor = 5, Body = "other game" }, new { Game = 2, Level = 4, Doctor = 6, Body = "faster now" } })
            {
                // The first pass for a game creates its note, and later passes reuse it, so the
                // third pass overwrites the first pass's body.
                RM_NoteGame noteGame = context.RM_NotesGame.FirstOrDefault(n => n.IdGame == added.Game);
                if (noteGame == null)
                {
                    noteGame = new RM_NoteGame { IdGame = added.Game };
                    context.RM_NotesGame.InsertOnSubmit(noteGame);
                }
                noteGame.IdDoctor = added.Doctor;
                noteGame.Body = added.Body;
                noteGame.DateStamp = DateTime.Now;
                // The note is submitted before the level row is built from noteGame.Id.
                context.SubmitChanges();
                context.RM_NotesGameEffectiveLevel.InsertOnSubmit(new RM_NoteGameEffectiveLevel { IdNoteGame = noteGame.Id, IdEffectiveLevel = added.Level, IdDoctor = added.Doctor });
                context.SubmitChanges();
            }

            // Read anew, as CtrlNotesGame.Load does.
            RM_DataContext reread = new RM_DataContext();
            // All level rows are loaded with ToList before filtering through each row's first
            // RM_NoteGame.
            var levels = reread.RM_NotesGameEffectiveLevel.ToList().Where(nge => nge.RM_NoteGame[0].IdGame == 2).ToList();
            Assert.Equal(new[] { 3, 4 }, levels.Select(l => l.IdEffectiveLevel));
            Assert.Equal(new[] { 5, 6 }, levels.Select(l => l.IdDoctor));
            // Both level rows of game 2 show the last body written, since they share the one
            // overwritten note.
            Assert.All(levels, l => Assert.Equal("faster now", l.RM_NoteGame.Single().Body));

            // CtrlNoteGame removes the note from its level.
            reread.RM_NotesGameEffectiveLevel.DeleteOnSubmit(levels[0]);
            reread.SubmitChanges();
            Assert.Equal(new[] { 4 }, new RM_DataContext().RM_NotesGameEffectiveLevel.Where(nge => nge.RM_NoteGame[0].IdGame == 2).Select(l => l.IdEffectiveLevel));
        }

        [Fact]
        public void TrainingNoteIsCommittedAndRemovedInItsLevel()
        {
            RM_Patient patient = RM_Patient.AddPatient();
            patient.Commit();
            // One training run: game 2 at level 1, game 3 at levels 1 and 2.
            RM_PackageOperator.AddPatient_operation(patient.IdPatient, new[] { new[] { 2, 1 }, new[] { 3, 1 }, new[] { 3, 2 } }.Select(played => new XElement("operation",
                new XElement("GlobalId", played[0]), new XElement("DateTime", "2026-01-02 10:00:00"), new XElement("EvaluationId", 0),
                new XElement("GameDetails", new XElement("Result", new XElement("Score", 1), new XElement("Level", played[1]))))));
            // Each Single requires exactly one training, one use of game 3 and one level 2 entry
            // in that package.
            RM_BiofeedbackLevel level = patient.BiofeedbackTrainings.Single().BiofeedbackGamesGlobal.Single(g => g.IdGameGlobal == 3).BiofeedbackGameUses.Single().BiofeedbackLevels.Single(l => l.Level == 2);
            // The first note sets every field, while the second sets only Name and Comment.
            var first = new GarvoRio_Manager.RM_NoteGame(level) { Name = "n1", FilePath = "gait", Comment = "slow start", User = 4, NoteDate = new DateTime(2026, 1, 2) };
            first.Commit();
            new GarvoRio_Manager.RM_NoteGame(level) { Name = "n2", Comment = "faster now" }.Commit();

            // Reads the package anew on each call, so the checks after Remove see the updated
            // file.
            Func<XElement> noteDetails = () => RM_PackageOperator.ReadPatientBiofeedback(patient.IdPatient).Descendants("BiofeedbackGlobal").Single(g => g.Element("Id").Value == "3")
                .Descendants("BiofeedbackLevel").Single(l => l.Element("Level").Value == "2").Element("NoteDetails");
            Assert.Equal(new[] { "n1", "n2" }, noteDetails().Elements("Note").Select(n => n.Element("Id").Value));
            // The whole package holds exactly two notes, so none was written at another level.
            Assert.Equal(2, RM_PackageOperator.ReadPatientBiofeedback(patient.IdPatient).Descendants("Note").Count());
            // FilePath comes back as the note's title, Comment as its body, and User as a UserId
            // of "4".
            Assert.Equal(new[] { "gait", "slow start", "4" }, new[] { first.NoteTitles.Single().Value, first.NoteBody.Single().Value, noteDetails().Element("Note").Element("UserId").Value });

            // Only n1 is removed; n2 stays at the same level.
            first.Remove();
            Assert.Equal(new[] { "n2" }, noteDetails().Elements("Note").Select(n => n.Element("Id").Value));
        }
    }
}
