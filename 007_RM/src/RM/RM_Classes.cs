using System;
using System.Collections.Generic;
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
    public class RM_Report
    {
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


        // Constructor
        public RM_Report(RM_Patient patient)
        {
        }

        // Show notes
        public bool ShowNotes { get; set; }

        // Global game id
        public int IdGameGlobal { get { return idGameGlobal; } set { idGameGlobal = value; } }


    }
}
