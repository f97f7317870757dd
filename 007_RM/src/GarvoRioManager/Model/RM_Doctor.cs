using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using System.Xml.XPath;
using RehabManager.RMClasses;
using RehabManager.RMProperties.Properties;
using GarvoRioManager.Helper_classes;
using RM;

namespace GarvoRioManager.Model
{
    public class RM_Doctor : RM_User
    {
        public static RM_Doctor actualDoctor;

        public RM_Doctor.StructSettings settings;
        private string login;
        private string password;
        private string email;
        private int idDoctor;

        private bool licenseAccepted;
        private string name;
        private string surname;
        private string passwordRepeat;

        internal string Password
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

        internal string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        internal string Surname
        {
            get { return this.surname; }
            set { this.surname = value; }
        }

        public bool LicenseAccepted
        {
            get { return this.licenseAccepted; }
            set { this.licenseAccepted = value; }
        }

        public int IdDoctor
        {
            get { return this.idDoctor; }
        }

        public RM_Doctor()
        {
        }

        public static RM_Doctor GetTherapist(int idDoctor)
        {
            return RM_Doctor.LoadTherapist(idDoctor);
        }

        public static RM_Doctor AddTherapist()
        {
            return new RM_Doctor();
        }

        public bool Remove()
        {
            return true;
        }

        public bool Commit()
        {
            if (this.Password == RehabManager.RMProperties.Properties.Resources.PasswordNotFilled)
            {
                MessageBox.Show(RehabManager.RMProperties.Properties.Resources.PasswordNotFilled);
                return false;
            }
            if ((this.Login ?? string.Empty).Trim().Length != 0)
            {
                XElement doctors = (XElement) DataDictionary.Data["doctors"];
                XElement doctor = doctors.XPathSelectElements("//doctor").FirstOrDefault(d => d.Get("id", 0) == this.IdDoctor);
                if (doctor == null)
                {
                    doctor = new XElement("doctor", new XElement("id", this.IdDoctor), new XElement("settings"));
                    doctors.Add(doctor);
                }
                doctor.SetElementValue("login", this.Login);
                doctor.SetElementValue("email", this.Email ?? "none");
                if (this.Password != "ObfuscatedString.PasswordCannotBeSeen")
                {
                    doctor.SetElementValue("password", this.Password);
                }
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
                Settings.Default["preventFromBW"] = this.settings.preventFromBW;
                Settings.Default.Save();
                MessageBox.Show(RehabManager.RMProperties.Properties.Resources.TherapistSaved);
                return true;
            }
            MessageBox.Show(RehabManager.RMProperties.Properties.Resources.LoginNotFilled);
            return false;
        }

        internal static RM_Doctor LoadTherapist(int idDoctor)
        {
            RM_Doctor rmDoctor = new RM_Doctor();
            if (idDoctor > 0)
            {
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
                rmDoctor.Email = xelement.Get("email", "none");
                rmDoctor.Login = xelement.Get("login", "none");
                rmDoctor.password = xelement.Get("password", "none") == RehabManager.RMProperties.Properties.Resources.PasswordNotFilled ? RehabManager.RMProperties.Properties.Resources.PasswordNotFilled : "ObfuscatedString.PasswordCannotBeSeen";
            }
            return rmDoctor;
        }

        internal static List<RM_Doctor> LoadTherapists(object source)
        {
            List<RM_Doctor> rmDoctorList = new List<RM_Doctor>();
            rmDoctorList.AddRange(((XElement) DataDictionary.Data["doctors"]).XPathSelectElements("//doctor").OrderBy(d => d.Get("id", 0)).Select(d => RM_Doctor.LoadTherapist(d.Get("id", 0))));
            RM_Doctor.actualDoctor = new RM_Doctor();
            return rmDoctorList;
        }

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
