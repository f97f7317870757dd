using System.Xml.Linq;
using RM.Common.DotNetCommon;
using RM.Common.DotNetCommon.Collections;
using Sylelor.RuleMaster.RulesCommon;

namespace RM
{
    /// <summary>
    /// The manager's properties by key (App.Settings), such as the games' parameter values: the rows
    /// Key and Value of the table TabSettings.
    /// </summary>
    public class ManagerSettings
    {
        public static readonly ManagerSettings Default = new ManagerSettings();

        /// <summary>The stored text, or null when none is stored under the key.</summary>
        public string getProperty(string key)
        {
            XElement row = ReadHelper.GetRecordsFromTable("TabSettings", new TransactionCondition("Key", key), 1).Element("TabSettings");
            return row == null ? null : (string)row.Element("Value");
        }

        public void setProperty(string key, string value)
        {
            if (getProperty(key) == null)
            {
                new Transaction(new InsertData("TabSettings", new XElement("TabSettings", new XElement("Key", key), new XElement("Value", value))), true);
                return;
            }
            UpdatedFields fields = new UpdatedFields();
            fields.AddField("TabSettings", "Value", value);
            new Transaction(new UpdateData("TabSettings", fields, new TransactionCondition("Key", key)), true);
        }
    }
}
