/*
 * Keeps therapist records in the XML document that DataDictionary holds under "doctors", and
 * converts between its doctor elements and RM_Doctor objects. AddTherapist makes a new object with
 * the next free id. LoadTherapist and LoadTherapists read elements back into objects. Commit
 * checks the password and login before InsertOrUpdate writes every field and saves the document. A
 * loaded object never holds the stored password: loading puts a fixed marker string in the
 * password field, and saving leaves the stored password alone while that marker is there, so
 * CheckPassword reads the element itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using RehabManager.RMClasses;
using RehabManager.RMProperties.Properties;
using GarvoRioManager.Helper_classes;
using RM;
using Settings = RehabManager.RMProperties.Properties.Settings;

namespace GarvoRioManager.Model
{
    public class RM_Doctor : RM_User
    {
        /// <summary>
        /// Shared across the application; nothing in this class assigns it.
        /// </summary>
        public static RM_Doctor actualDoctor;

        // Shows the store's messages to the therapist; the main window sets it.
        public static Action<string> ShowMessage = delegate { };

        /// <summary>
        /// A public field rather than a property, so callers can change single members in place
        /// (doctor.settings.fontSize = 2) even though StructSettings is a value type.
        /// </summary>
        public RM_Doctor.StructSettings settings;
        private string login;
        private string password;
        private string email;
        private int idDoctor;

        private bool licenseAccepted;
        private string name;
        private string surname;
        private string passwordRepeat;

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        public string Email
        {
            get { return this.email; }
            set { this.email = value; }
        }

        public string Login
        {
            get { return this.login; }
            set { this.login = value; }
        }

        /// <summary>
        /// Givenname, Surname, Zipcode, Hometown and Phone keep their values in the inherited
        /// members, so the names written and read by InsertOrUpdate and LoadTherapist meet in the
        /// same storage.
        /// </summary>
        public string Givenname
        {
            get { return this.NameFirst; }
            set { this.NameFirst = value; }
        }

        public string Surname
        {
            get { return this.NameLast; }
            set { this.NameLast = value; }
        }

        public string Username
        {
            get { return this.Login; }
        }

        public string EmailWork
        {
            get { return this.Email; }
            set { this.Email = value; }
        }

        public string Zipcode
        {
            get { return this.Zip; }
            set { this.Zip = value; }
        }

        public string Hometown
        {
            get { return this.City; }
            set { this.City = value; }
        }

        public string Phone
        {
            get { return this.PhoneWork; }
            set { this.PhoneWork = value; }
        }

        public string Country { get; set; }

        public string FullName
        {
            // Trim drops the joining space when a name is missing: "Ann" and "" give "Ann", not
            // "Ann ".
            get { return (this.Givenname + " " + this.Surname).Trim(); }
        }

        // The hospital and its department that head the reports, kept with the therapist.
        public string CommercialBrand { get; set; }

        public Department Department { get; set; } = new Department();

        // Whether the login has been created, and with which key.
        public bool Provisioned { get; set; }

        public string Key { get; set; }

        // The password protecting the therapist's own data, after the one-letter prefix of TherapistData.
        public string Pass { get; set; }

        public bool IsProtected
        {
            // A single character is only the prefix, so it does not count: "x" gives false and
            // "xabc" gives true, and null counts as empty.
            get { return (this.Pass ?? string.Empty).Length > 1; }
        }

        // The store a therapist is written to.
        public object Connection { get; set; }

        public bool PasswordProtected { get; set; }

        public bool LicenseAccepted
        {
            get { return this.licenseAccepted; }
            set { this.licenseAccepted = value; }
        }

        public int IdDoctor
        {
            get { return this.idDoctor; }
        }

        // The id as text, empty for a therapist not added to the store.
        public string Id
        {
            // A new RM_Doctor() or LoadTherapist(0) keeps id 0, which gives an empty string here.
            get { return this.idDoctor > 0 ? this.idDoctor.ToString() : string.Empty; }
        }

        public string IdTherapist
        {
            get { return this.Id; }
        }

        // The therapist's picture beside the notes; the store keeps none.
        public System.Windows.Media.ImageSource AvatarImage
        {
            get { return null; }
        }

        public RM_Doctor()
        {
        }

        public static RM_Doctor GetTherapist(int idDoctor)
        {
            return RM_Doctor.LoadTherapist(idDoctor);
        }

        // A new therapist, with the next id of the store and no password yet.
        public static RM_Doctor AddTherapist()
        {
            XElement doctors = (XElement) DataDictionary.Data["doctors"];
            return new RM_Doctor()
            {
                idDoctor = doctors.Elements("doctor").Select(d => d.Get("id", 0)).DefaultIfEmpty(0).Max() + 1,
                password = RehabManager.RMProperties.Properties.Resources.PasswordNotFilled,
                // The front webcam's size until the settings window saves another.
                settings = new RM_Doctor.StructSettings() { webcamPrimaryWidth = 640, webcamPrimaryHeight = 480 }
            };
        }

        public bool Remove()
        {
            // Returns false without saving when no doctor element has this id; otherwise the
            // element is removed and the whole doctors document is saved.
            XElement doctor = RM_Doctor.Find(this.IdDoctor);
            if (doctor == null)
            {
                return false;
            }
            doctor.Remove();
            DataDictionary.Save("doctors");
            return true;
        }

        // Whether the password is the one stored for this therapist.
        public bool CheckPassword(string password)
        {
            // Reads the password from the stored element, because the password field of a loaded
            // therapist holds the marker string, not the real value. When there is no element this
            // gives false; when there is no password element, the stored value counts as empty.
            XElement doctor = RM_Doctor.Find(this.IdDoctor);
            return doctor != null && doctor.Get("password", string.Empty) == password;
        }

        static XElement Find(int idDoctor)
        {
            // Looks only at direct doctor children of the doctors element and returns the first
            // match, so with duplicate ids later ones are never found.
            return ((XElement) DataDictionary.Data["doctors"]).Elements("doctor").FirstOrDefault(d => d.Get("id", 0) == idDoctor);
        }

        public bool Commit()
        {
            // The checks run in order: unfilled password first, then blank login. Each failure
            // shows its message and returns false without touching the store.
            if (this.Password == RehabManager.RMProperties.Properties.Resources.PasswordNotFilled)
            {
                RM_Doctor.ShowMessage(RehabManager.RMProperties.Properties.Resources.PasswordNotFilled);
                return false;
            }
            if ((this.Login ?? string.Empty).Trim().Length != 0)
            {
                this.InsertOrUpdate();
                // After the store is saved, this therapist's preventFromBW is also copied into the
                // application-wide settings, so that setting follows whichever therapist was
                // committed last.
                Settings.Default["preventFromBW"] = this.settings.preventFromBW;
                Settings.Default.Save();
                RM_Doctor.ShowMessage(RehabManager.RMProperties.Properties.Resources.TherapistSaved);
                return true;
            }
            RM_Doctor.ShowMessage(RehabManager.RMProperties.Properties.Resources.LoginNotFilled);
            return false;
        }

        // Writes the therapist into the doctors document and saves it, without the checks of Commit.
        public void InsertOrUpdate()
        {
            XElement doctors = (XElement) DataDictionary.Data["doctors"];
            // "//doctor" matches doctor elements at any depth, while Find looks only at direct
            // children. The first element with a matching id is updated; if none matches, a new
            // one is added with an empty settings element.
            XElement doctor = doctors.XPathSelectElements("//doctor").FirstOrDefault(d => d.Get("id", 0) == this.IdDoctor);
            if (doctor == null)
            {
                doctor = new XElement("doctor", new XElement("id", this.IdDoctor), new XElement("settings"));
                doctors.Add(doctor);
            }
            doctor.SetElementValue("login", this.Login);
            // A null email is stored as "none", the same default LoadTherapist uses when the
            // element is missing.
            doctor.SetElementValue("email", this.Email ?? "none");
            // The marker string means the password was loaded, not typed. Skipping it keeps the
            // stored password, while a new value replaces it.
            if (this.Password != "ObfuscatedString.PasswordCannotBeSeen")
            {
                doctor.SetElementValue("password", this.Password);
            }
            // An existing doctor element must already hold a settings child, since its attributes
            // are set without checking that the element exists.
            XElement settingsElement = doctor.Element("settings");
            settingsElement.SetAttributeValue("feedbackVisibilityTime", this.settings.feedbackVisibilityTime);
            settingsElement.SetAttributeValue("externalDisplayIndex", this.settings.externalDisplayIndex);
            settingsElement.SetAttributeValue("externalDisplayWidth", this.settings.externalDisplayWidth);
            settingsElement.SetAttributeValue("externalDisplayHeight", this.settings.externalDisplayHeight);
            settingsElement.SetAttributeValue("webcamPrimaryIndex", this.settings.webcamPrimaryIndex);
            settingsElement.SetAttributeValue("webcamPrimaryWidth", this.settings.webcamPrimaryWidth);
            settingsElement.SetAttributeValue("webcamPrimaryHeight", this.settings.webcamPrimaryHeight);
            settingsElement.SetAttributeValue("webcamSecondaryIndex", this.settings.webcamSecondaryIndex);
            settingsElement.SetAttributeValue("webcamSecondaryWidth", this.settings.webcamSecondaryWidth);
            settingsElement.SetAttributeValue("webcamSecondaryHeight", this.settings.webcamSecondaryHeight);
            settingsElement.SetAttributeValue("runInWindow", this.settings.runInWindow);
            settingsElement.SetAttributeValue("fontSize", this.settings.fontSize);
            settingsElement.SetAttributeValue("graphicDetailsLevel", this.settings.graphicDetailsLevel);
            settingsElement.SetAttributeValue("activeAreaMarkerType", this.settings.activeAreaMarkerType);
            settingsElement.SetAttributeValue("musicOn", this.settings.musicOn);
            settingsElement.SetAttributeValue("preventFromBW", this.settings.preventFromBW);
            doctor.SetElementValue("name", this.Givenname);
            doctor.SetElementValue("surname", this.Surname);
            doctor.SetElementValue("address", this.Address);
            doctor.SetElementValue("zip", this.Zip);
            doctor.SetElementValue("city", this.City);
            doctor.SetElementValue("phone", this.Phone);
            doctor.SetElementValue("country", this.Country);
            doctor.SetElementValue("provisioned", this.Provisioned);
            doctor.SetElementValue("key", this.Key);
            doctor.SetElementValue("pass", this.Pass);
            doctor.SetElementValue("commercialBrand", this.CommercialBrand);
            doctor.SetElementValue("departmentName", this.Department.Name);
            doctor.SetElementValue("departmentAddress", this.Department.Address);
            doctor.SetElementValue("departmentZip", this.Department.ZIP);
            doctor.SetElementValue("departmentCity", this.Department.City);
            // Saves the whole doctors document, not just this element.
            DataDictionary.Save("doctors");
        }

        internal static RM_Doctor LoadTherapist(int idDoctor)
        {
            RM_Doctor rmDoctor = new RM_Doctor();
            // With an id of 0 or less, a blank therapist with id 0 and default settings is
            // returned and the store is not read.
            if (idDoctor > 0)
            {
                // Expects a doctor element with this id whose settings element has every attribute
                // below. The explicit casts to int and bool do not accept a missing attribute.
                XElement xelement = ((XElement) DataDictionary.Data["doctors"]).XPathSelectElements("//doctor").FirstOrDefault(d => d.Get("id", 0) == idDoctor);
                XElement settingsElement = xelement.Element("settings");
                rmDoctor.idDoctor = idDoctor;
                rmDoctor.settings = new RM_Doctor.StructSettings()
                {
                    feedbackVisibilityTime = (int) settingsElement.Attribute("feedbackVisibilityTime"),
                    externalDisplayIndex = (int) settingsElement.Attribute("externalDisplayIndex"),
                    externalDisplayWidth = (int) settingsElement.Attribute("externalDisplayWidth"),
                    externalDisplayHeight = (int) settingsElement.Attribute("externalDisplayHeight"),
                    webcamPrimaryIndex = (int) settingsElement.Attribute("webcamPrimaryIndex"),
                    webcamPrimaryWidth = (int) settingsElement.Attribute("webcamPrimaryWidth"),
                    webcamPrimaryHeight = (int) settingsElement.Attribute("webcamPrimaryHeight"),
                    webcamSecondaryIndex = (int) settingsElement.Attribute("webcamSecondaryIndex"),
                    webcamSecondaryWidth = (int) settingsElement.Attribute("webcamSecondaryWidth"),
                    webcamSecondaryHeight = (int) settingsElement.Attribute("webcamSecondaryHeight"),
                    runInWindow = (bool) settingsElement.Attribute("runInWindow"),
                    fontSize = (int) settingsElement.Attribute("fontSize"),
                    graphicDetailsLevel = (int) settingsElement.Attribute("graphicDetailsLevel"),
                    activeAreaMarkerType = (int) settingsElement.Attribute("activeAreaMarkerType"),
                    musicOn = (bool) settingsElement.Attribute("musicOn"),
                    preventFromBW = (bool) settingsElement.Attribute("preventFromBW")
                };
                // A missing email or login comes back as "none"; the other text fields come back
                // empty.
                rmDoctor.Email = xelement.Get("email", "none");
                rmDoctor.Login = xelement.Get("login", "none");
                rmDoctor.Givenname = xelement.Get("name", string.Empty);
                rmDoctor.Surname = xelement.Get("surname", string.Empty);
                rmDoctor.Address = xelement.Get("address", string.Empty);
                rmDoctor.Zip = xelement.Get("zip", string.Empty);
                rmDoctor.City = xelement.Get("city", string.Empty);
                rmDoctor.Phone = xelement.Get("phone", string.Empty);
                rmDoctor.Country = xelement.Get("country", string.Empty);
                rmDoctor.Provisioned = xelement.Get("provisioned", false);
                rmDoctor.Key = xelement.Get("key", string.Empty);
                rmDoctor.Pass = xelement.Get("pass", string.Empty);
                rmDoctor.CommercialBrand = xelement.Get("commercialBrand", string.Empty);
                rmDoctor.Department = new Department
                {
                    Name = xelement.Get("departmentName", string.Empty),
                    Address = xelement.Get("departmentAddress", string.Empty),
                    ZIP = xelement.Get("departmentZip", string.Empty),
                    City = xelement.Get("departmentCity", string.Empty)
                };
                // Only the unfilled-password text is passed through, so Commit still blocks an
                // unfinished therapist. Any other stored value becomes the marker string, which
                // InsertOrUpdate will not write back.
                rmDoctor.password = xelement.Get("password", "none") == RehabManager.RMProperties.Properties.Resources.PasswordNotFilled ? RehabManager.RMProperties.Properties.Resources.PasswordNotFilled : "ObfuscatedString.PasswordCannotBeSeen";
            }
            return rmDoctor;
        }

        internal static List<RM_Doctor> LoadTherapists(object source)
        {
            List<RM_Doctor> rmDoctorList = new List<RM_Doctor>();
            // Sorts the elements by id, then loads each one again by id through LoadTherapist. Two
            // elements with the same id therefore give two copies of the first one.
            rmDoctorList.AddRange(((XElement) DataDictionary.Data["doctors"]).XPathSelectElements("//doctor").OrderBy(d => d.Get("id", 0)).Select(d => RM_Doctor.LoadTherapist(d.Get("id", 0))));
            return rmDoctorList;
        }

        /// <summary>
        /// Every display, webcam and game option is saved as an attribute of the settings element.
        /// Sizes and indexes are whole numbers and the switches are bools, matching the casts in
        /// LoadTherapist.
        /// </summary>
        public struct StructSettings
        {
            public int feedbackVisibilityTime;
            public int externalDisplayIndex;
            public int externalDisplayWidth;
            public int externalDisplayHeight;
            public int webcamPrimaryIndex;
            public int webcamPrimaryWidth;
            public int webcamPrimaryHeight;
            public int webcamSecondaryIndex;
            public int webcamSecondaryWidth;
            public int webcamSecondaryHeight;
            public bool runInWindow;
            public int fontSize;
            public int graphicDetailsLevel;
            public int activeAreaMarkerType;
            public bool musicOn;
            public bool preventFromBW;
        }
    }
}
