using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace RM
{
    /// <summary>
    /// Base type holding a person's contact fields; it cannot be created directly and every
    /// property is a plain auto-property with no checks.
    /// </summary>
    public abstract class RM_User
    {
        // These objects should not be modified outside the class
        string address;
        /// <summary>
        /// The auto-properties below keep their own storage, so these fields are never read or
        /// written by the shown members.
        /// </summary>
        string city;
        string nameFirst;
        string nameLast;
        string phoneHome;
        string phoneWork;
        string phoneMobile;
        string zip;
        string email;

        // Full name, as the patient store keeps it
        protected string m_name;

        // Work Phone
        public string PhoneWork { get; set; }

        // Mobile (cell) phone
        public string PhoneMobile { get; set; }

        // Email adress
        public string Email { get; set; }

        // Basic constructor
        public RM_User()
        {

        }

        // Address
        public string Address { get; set; }


        // City
        public string City { get; set; }

        // First name
        public string NameFirst { get; set; }

        // Last name
        public string NameLast { get; set; }


        // Home phone
        public string PhoneHome { get; set; }


        // ZIP code
        public string Zip { get; set; }


    }
    /// <summary>
    /// One played element of a game, tied to the game that created it through Parent.
    /// </summary>
    public class RM_BiofeedbackElement
    {
        // List of parameters used
        List<RM_GameParam> parametersUsed;

        // List of results for the elemnent, for the moment the type of integers is used for the results
        List<int>[] results;
        // Pointer to the parent object
        RM_BiofeedbackGame parent;

        // Element summary to express results
        XElement[] xmlSummary;
        // Summary of the results of this element
        public XElement[] XmlSummary { get; set; }

        // Get the list of parameters used
        public List<RM_GameParam> ParametersUsed
        {
            // Returns the field, not a copy, so callers share the same list object; the field is
            // not assigned by the shown constructor, so this stays null.
            get { return parametersUsed; }
        }

        // Results
        public List<int>[] Results { get; set; }

        // Constructor with parameters
        public RM_BiofeedbackElement(List<RM_GameParam> parametersUsed, RM_BiofeedbackGame parent)
        {
        }

        // Level the element was played at
        public RM_BiofeedbackLevel BiofeedbackLevel { get; set; }

        // Number of uses of the element
        public int NumBiofeedbackElementUses { get; set; }

        // Parent game
        public RM_BiofeedbackGame Parent
        {
            // Reads the field, which the constructor leaves unassigned, so this is null for every
            // element built here.
            get { return parent; }
        }
    }

    // Biofeedback game
    public class RM_BiofeedbackGame
    {
        // Elements
        List<RM_BiofeedbackElement> mindsElements;
        /// <summary>
        /// Only discardSaving is used by a property; the other fields here are not read by the
        /// shown members.
        /// </summary>
        DateTime datePlayed;
        bool discardSaving;
        RM_BiofeedbackLevel parent;
        bool includeInReport;

        // Pointer to the parent level
        public RM_BiofeedbackLevel Parent { get { return parent; } }

        // Constructor
        public RM_BiofeedbackGame(RM_BiofeedbackLevel parent)
        {
        }

        // Get the biofeedback elements
        public List<RM_BiofeedbackElement> BiofeedbackElements { get; set; }

        // Date of the game
        public DateTime DatePlayed { get; set; }

        // Techniques measured in the game
        public List<RM_Statistic> Techniques { get; set; }

        // Pressures measured on the left and on the right
        public RM_Statistic PressureLeft { get; set; }
        public RM_Statistic PressureRight { get; set; }

        // Discard game
        public bool DiscardSaving { get { return discardSaving; } set { discardSaving = value; } }

        // Whether the points won are shown as a lottery
        public bool AllowLottery { get; set; }

        // The techniques applied by their measure's key
        readonly Dictionary<string, RM_Statistic> techniquesByKey = new Dictionary<string, RM_Statistic>();

        // Raised by Update with the technique whose results changed
        public event Action<RM_Statistic> TechniqueUpdated;

        // Sets the measure's result at the index; a measure not applied before becomes a technique.
        public void Apply(string key, double value, int index)
        {
            RM_Statistic technique;
            if (!techniquesByKey.TryGetValue(key, out technique))
            {
                techniquesByKey[key] = technique = new RM_Statistic();
                Techniques.Add(technique);
            }
            while (technique.Results.Count <= index)
                technique.Results.Add(0);
            technique.Results[index] = value;
        }

        public void Update(string key)
        {
            if (TechniqueUpdated != null)
                TechniqueUpdated(techniquesByKey[key]);
        }

        // Create a new biofeedback element
        public RM_BiofeedbackElement CreateBiofeedbackElement(List<RM_GameParam> parametersUsed)
        {
            // Passes this game as the parent, but the new element is not added to
            // BiofeedbackElements.
            return new RM_BiofeedbackElement(parametersUsed, this);
        }

        // Update the biofeedback element
        public bool UpdateBiofeedbackElement(List<RM_GameParam> parametersUsed)
        {
            // Reports success regardless of the parameters given and changes no state.
            return true;
        }

        // Ask if the game is to be included in the report
        public bool IncludeInReport { get; set; }


        // Remove game
        public void Remove()
        {
        }

        // Remove parent if it is empty
        public void RemoveParentIfEmpty(XElement gameLevel)
        {
        }
    }

    // Report functions
    public partial class RM_Report
    {
        public enum ReportType
        {
            Standard,
            CustomReport
        }

        // Whether a report element has data to show
        public enum ReportElementTags
        {
            DataDisplayed,
            DataHidden
        }

        /// <summary>
        /// These two fields are not behind the Patient and BiofeedbackLevel properties, which keep
        /// their own storage.
        /// </summary>
        RM_Patient patient;
        RM_BiofeedbackLevel biofeedbackLevel;

        // Show notes flag
        bool showNotes;
        /// <summary>
        /// Backing field of IdGameGlobal; defaults to 0 until set.
        /// </summary>
        int idGameGlobal;

        // Patient of the report
        public RM_Patient Patient { get; set; }

        // Biofeedback level
        public RM_BiofeedbackLevel BiofeedbackLevel { get; set; }


        // Constructor: a report without a patient is a custom one
        public RM_Report(RM_Patient patient)
        {
            Patient = patient;
            Type = patient == null ? ReportType.CustomReport : ReportType.Standard;
            Session = new RM_ReportSession();
            ReportContent = new XElement("Session");
        }

        // Show notes
        public bool ShowNotes { get; set; }

        // Global game id
        public int IdGameGlobal { get { return idGameGlobal; } set { idGameGlobal = value; } }

        public ReportType Type { get; set; }

        // The session (the training played) the report shows
        public RM_ReportSession Session { get; set; }

        // The session's results as stored with the patient: one "operation" a game, in the order played
        public XElement ReportContent { get; set; }

        // The games of the session, in the order played
        public List<RM_Game> Games
        {
            get { return ReportContent.Elements("operation").Select(o => RM_Game.GetGameByIdV3((int)o.Element("GlobalId"))).ToList(); }
        }

        // Each numeric value the games reported (Score, Level, ...), one a game in the order played
        public Dictionary<string, RM_ReportSeries> Biofeedbacks
        {
            get
            {
                var biofeedbacks = new Dictionary<string, RM_ReportSeries>();
                double value;
                foreach (XElement measure in ReportContent.Elements("operation").Elements("GameDetails").Elements().Elements())
                    if (double.TryParse(measure.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        if (!biofeedbacks.ContainsKey(measure.Name.LocalName))
                            biofeedbacks.Add(measure.Name.LocalName, new RM_ReportSeries());
                        biofeedbacks[measure.Name.LocalName].Add(value);
                    }
                return biofeedbacks;
            }
        }

        /// <summary>
        /// The patient's reports, one a session stored by RM_Patient.AddTest, the newest first.
        /// </summary>
        public static List<RM_Report> GetReports(RM_Patient patient)
        {
            return RM_PackageOperator.ReadPatient_operation(patient.IdPatient)
                .GroupBy(o => (string)o.Element("IdSession") + "|" + (string)o.Element("DateTime"))
                .Select(session => new RM_Report(patient)
                {
                    IdGameGlobal = (int)session.First().Element("GlobalId"),
                    ReportContent = new XElement("Session", session),
                    Session = new RM_ReportSession
                    {
                        IdSession = (int?)session.First().Element("IdSession") ?? 0,
                        IdGameGlobal = (int)session.First().Element("GlobalId"),
                        IdEvaluation = (int)session.First().Element("EvaluationId"),
                        DatePlayed = RM_PackageOperator.ConvertFromString((string)session.First().Element("DateTime"))
                    }
                })
                .OrderByDescending(report => report.Session.DatePlayed).ToList();
        }

        /// <summary>
        /// The report's elements, each under its #TAG#: the text the report shows for it.
        /// </summary>
        public Dictionary<string, string> GetElements()
        {
            var elements = new Dictionary<string, string>();
            if (Patient != null)
            {
                elements["#PATIENT#"] = Patient.FullName;
                elements["#TERAPIA#"] = Patient.Id;
            }
            elements["#GAME#"] = string.Join(", ", Games.Select(game => game.Name));
            elements["#DATE#"] = Session.DatePlayed.ToString();
            elements["#PRINTED#"] = Session.DatePrinted.HasValue ? Session.DatePrinted.Value.ToString() : string.Empty;
            elements["#RESULTS#"] = string.Join(Environment.NewLine, ReportContent.Elements("operation").Select(o =>
                RM_Game.GetGameByIdV3((int)o.Element("GlobalId")).Name + ": " + string.Join(", ",
                    o.Elements("GameDetails").Elements().Elements().Select(measure => measure.Name.LocalName + " " + measure.Value))));
            AddManagerData(elements);
            return elements;
        }

        // The report's elements from the manager's data: the hospital's data and the therapist of the session
        partial void AddManagerData(Dictionary<string, string> elements);

        public bool HasMemberOrSubClassMemberWithTag(string tag, string elementTag)
        {
            string text;
            ReportElementTags state = GetElements().TryGetValue(tag, out text) && !string.IsNullOrEmpty(text) ? ReportElementTags.DataDisplayed : ReportElementTags.DataHidden;
            return state.ToString() == elementTag;
        }

        /// <summary>
        /// The text with each #TAG# of the report's elements replaced by its text, and each other #KEY#
        /// by the string table's text; with removeUnknown, a key the table lacks is removed.
        /// </summary>
        public string Translate(string text, bool removeUnknown)
        {
            foreach (KeyValuePair<string, string> element in GetElements())
                text = text.Replace(element.Key, element.Value);
            return Regex.Replace(text, "#([^#\\s]+)#", key => RM.Properties.Resources.GetString(key.Groups[1].Value) ?? (removeUnknown ? string.Empty : key.Value));
        }
    }

    /// <summary>
    /// A session: a training played, its results stored at once. The therapist who ran it is kept
    /// with its id (ApplicationController).
    /// </summary>
    public class RM_ReportSession
    {
        public int IdSession { get; set; }

        // The first game played
        public int IdGameGlobal { get; set; }

        // The evaluation the training was, or 0
        public int IdEvaluation { get; set; }

        public DateTime DatePlayed { get; set; }

        // When the report was printed last
        public DateTime? DatePrinted { get; set; }

        public int IdTherapist
        {
            get { return new ApplicationController().GetIdTherapistForSession(IdSession); }
        }
    }

    // The values of one measure, one a game
    public class RM_ReportSeries : List<double>
    {
        public double GetValue(int index)
        {
            return this[index];
        }
    }
}
