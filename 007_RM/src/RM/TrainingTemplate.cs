using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RM.Common.DotNetCommon;
using Sylelor.RuleMaster.RulesCommon;

namespace  RM
{
    /// <summary>
    /// A new instance starts with Id -1, and IsEvaluation and IsDefault both true.
    /// </summary>
    public class TrainingTemplate
    {
        /// <summary>
        /// The template chosen in the template selector; RM_Patient.AddTraining(true) fills the new
        /// training from it.
        /// </summary>
        public static TrainingTemplate Chosen { get; set; }

        /// <summary>
        /// The templates stored in TabTrainingTemplates.
        /// </summary>
        public static List<TrainingTemplate> GetTemplates()
        {
            return ReadHelper.Load("TabTrainingTemplates").Elements("TabTrainingTemplates").Select(row => new TrainingTemplate
            {
                Id = (int)row.Element("Id"),
                IsEvaluation = (bool)row.Element("IsEvaluation"),
                IsDefault = (bool)row.Element("IsDefault"),
                XData = row.Element("XData").Elements().FirstOrDefault()
            }).ToList();
        }

        /// <summary>
        /// Stores this template as a new row and takes its id.
        /// </summary>
        public void Add()
        {
            Transaction dbAccess = new Transaction(new InsertData("TabTrainingTemplates", new XElement("TabTrainingTemplates",
                new XElement("IsEvaluation", eval), new XElement("IsDefault", isDefault), new XElement("XData", data))));
            InsertDataUsingStorageProcedure dataInsertStored = new InsertDataUsingStorageProcedure();
            dbAccess.AddTransactionObject(dataInsertStored);
            myId = (int)dataInsertStored.LastInsertRowID;
        }

        private int myId = -1; // template id, invalid by default
        public int Id
        {
            get { return myId; }
            set { myId = value; }
        }

        // evaluation template? eval template enables only input, output and defined bones & targets
        private bool eval = true;
        public bool IsEvaluation
        {
            get { return eval; }
            set { eval = value; }
        }
                
        // is this template default for this GarvoRio PC location?
        private bool isDefault = true;
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        // if logo is custom, path to it
        public string LogoPath
        {
            // This property has no setter and always returns null, so callers must handle a
            // template without a custom logo path.
            get 
            {                
                return null;
            }
        }

        // template loaded from file. XML as XElement
        private XElement data = null;
        /// <summary>
        /// Stays null until assigned after loading.
        /// </summary>
        public XElement XData
        {
            get { return data; }
            set { data = value; }
        }

        public string Name
        {
            // Name always returns null and cannot be set.
            get 
            {
                return null;                    
            }
        }        
    }
}
