/*
 * Checks adding, finding, editing and removing therapists, their login and password, and the
 * current therapist's own data. Each test works in its own data folder, which Dispose deletes
 * afterwards. AddTherapist follows the details form: create, fill, AddDoctor, then Commit.
 * ReadAnew reloads DataDictionary before fetching by IdDoctor, so assertions see what was
 * committed rather than the objects in memory.
 */
using System;
using System.IO;
using System.Linq;
using GARMEREL;
using GarvoRioManager.Model;
using RehabManager.RMClasses;
using RM;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Serialized with other classes in this collection because RM_Config.DataFolder is static.
    /// </summary>
    [Collection("RM data folder")]
    public class TherapistTests : IDisposable
    {
        public TherapistTests()
        {
            RM_Config.DataFolder = Path.Combine(Path.GetTempPath(), "TherapistTests-" + Guid.NewGuid().ToString("N"));
            DataDictionary.Load();
            RM_Doctor.actualDoctor = null;
        }

        /// <summary>
        /// xUnit calls Dispose after each test, and the recursive delete removes everything the
        /// test stored.
        /// </summary>
        public void Dispose()
        {
            if (Directory.Exists(RM_Config.DataFolder))
                Directory.Delete(RM_Config.DataFolder, true);
        }

        // As the therapist details save a new entry.
        static RM_Doctor AddTherapist(string givenname, string surname, string city)
        {
            RM_Doctor therapist = RM_Doctor.AddTherapist();
            therapist.Givenname = givenname;
            therapist.Surname = surname;
            therapist.Hometown = city;
            // AddDoctor alone does not store the entry; Commit writes it to the data folder.
            RM_Manager.GetInstance().AddDoctor(therapist);
            RM_Manager.GetInstance().Commit();
            return therapist;
        }

        static RM_Doctor ReadAnew(RM_Doctor therapist)
        {
            DataDictionary.Load();
            return RM_Doctor.GetTherapist(therapist.IdDoctor);
        }

        [Fact]
        public void TherapistsAreAddedFoundEditedAndRemovedInTheStore()
        {
            RM_Manager manager = RM_Manager.GetInstance();
            RM_Doctor anna = AddTherapist("Anna", "Nowak", "Krakow");
            RM_Doctor jan = AddTherapist("Jan", "Kowalski", "Lodz");
            // Each new therapist gets its own Id.
            Assert.NotEqual(anna.Id, jan.Id);

            DataDictionary.Load();
            // An empty search text matches every therapist.
            Assert.Equal(new[] { "Anna", "Jan" }, manager.GetDocFromLastName("").Select(d => d.Givenname));
            // The lowercase "now" finds the first therapist's capitalized surname, so the search
            // ignores case and matches part of the name.
            RM_Doctor found = manager.GetDocFromLastName("now").Single();
            Assert.Equal(anna.Id, found.Id);
            Assert.Equal("Krakow", found.Hometown);
            // The details refuse a name that another therapist has.
            Assert.Equal(jan.Id, manager.GetDocByNameAndSurename("Jan", "Kowalski").Id);
            // Given name and surname must both belong to the same therapist; a mixed pair finds
            // nothing.
            Assert.Null(manager.GetDocByNameAndSurename("Jan", "Nowak"));

            found.Hometown = "Gdansk";
            // AddDoctor on an already stored therapist updates that entry instead of adding
            // another.
            manager.AddDoctor(found);
            manager.Commit();
            Assert.Equal("Gdansk", ReadAnew(found).Hometown);

            Assert.True(found.Remove());
            // A second Remove of the same therapist returns false.
            Assert.False(found.Remove());
            DataDictionary.Load();
            Assert.Equal(new[] { "Jan" }, manager.GetDocFromLastName("").Select(d => d.Givenname));
        }

        [Fact]
        public void LoginIsCreatedAndItsPasswordChanged()
        {
            RM_Doctor therapist = AddTherapist("Anna", "Nowak", "Krakow");
            // No password yet, then an empty login: both refused.
            Assert.False(therapist.Commit());
            therapist.Password = "secret1";
            // A login of only whitespace is refused in the same way as an empty one.
            therapist.Login = " ";
            Assert.False(therapist.Commit());
            therapist.Login = "anna";
            therapist.Provisioned = true;
            Assert.True(therapist.Commit());

            RM_Doctor read = ReadAnew(therapist);
            // The committed Login is read back as Username.
            Assert.Equal("anna", read.Username);
            Assert.True(read.Provisioned);
            Assert.Equal("Anna", read.Givenname);
            Assert.False(read.CheckPassword("wrong"));
            Assert.True(read.CheckPassword("secret1"));

            // Changing the password of a therapist read anew replaces the old one once committed.
            read.Password = "secret2";
            Assert.True(read.Commit());
            read = ReadAnew(read);
            Assert.False(read.CheckPassword("secret1"));
            Assert.True(read.CheckPassword("secret2"));
        }

        [Fact]
        public void OwnDataIsKeptForTheCurrentTherapist()
        {
            AddTherapist("Anna", "Nowak", "Krakow");
            AddTherapist("Jan", "Kowalski", "Lodz");
            // With no current therapist set, the user is the first one added.
            RM_Doctor user = Singleton<Settings>.Instance.User;
            Assert.Equal("Anna", user.Givenname);
            // Listing the therapists keeps the current one.
            RM_Manager.GetInstance().GetDocFromLastName("");
            Assert.Same(user, Singleton<Settings>.Instance.User);

            // As the own data save a protection password.
            user.Address = "Rynek 1";
            user.Pass = "osecret";
            // The own data map to the ShDataMapping entry whose IdTherapist is the user's Id.
            Assert.Equal(user.Id, ShDataMapping.TherapistsById.Single(t => t.IdTherapist == user.Id).Id);
            Singleton<Settings>.Instance.Commit();

            // Cleared so ReadAnew and Settings return the stored therapist, not the cached object.
            RM_Doctor.actualDoctor = null;
            RM_Doctor read = ReadAnew(user);
            Assert.Equal(Singleton<Settings>.Instance.User.Id, read.Id);
            Assert.Equal("Rynek 1", read.Address);
            // Setting Pass marks the therapist as protected.
            Assert.True(read.IsProtected);
        }
    }
}
