using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RM.Common.DotNetCommon
{
    /// <summary>
    /// The manager's table store: one XML file a table in RM_Config.DataFolder, a row an element named
    /// like the table with a child element a column. A table with no file yet starts from the copy
    /// shipped in the program's Data folder, if there is one.
    /// </summary>
    public static class ReadHelper
    {
        internal static readonly object Sync = new object();

        public static XElement GetRecordsFromTable(string table, TransactionCondition condition, int maxRows = int.MaxValue)
        {
            lock (Sync)
            {
                return new XElement("Records", Load(table).Elements(table).Where(condition.Matches).Take(maxRows));
            }
        }

        internal static XElement Load(string table)
        {
            string path = TablePath(table);
            if (!File.Exists(path))
            {
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", table + ".xml");
                return File.Exists(shipped) ? XElement.Load(shipped) : new XElement("Records");
            }
            return XElement.Load(path);
        }

        internal static void Save(string table, XElement records)
        {
            Directory.CreateDirectory(RM_Config.DataFolder);
            records.Save(TablePath(table));
        }

        static string TablePath(string table)
        {
            return Path.Combine(RM_Config.DataFolder, table + ".xml");
        }
    }

    /// <summary>Selects the rows whose column holds the given value.</summary>
    public class TransactionCondition
    {
        readonly string column;
        readonly string value;

        public TransactionCondition(string column, string value)
        {
            this.column = column;
            this.value = value;
        }

        internal bool Matches(XElement row)
        {
            XElement cell = row.Element(column);
            return cell != null && cell.Value == value;
        }
    }
}
