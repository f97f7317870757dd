using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RM.Common.DotNetCommon;
using RM.Common.DotNetCommon.Collections;

namespace Sylelor.RuleMaster.RulesCommon
{
    /// <summary>
    /// Runs its operations on the table store in order: at once when built with executeNow, else when
    /// the next operation is added, so a following InsertDataUsingStorageProcedure sees the insert.
    /// </summary>
    public class Transaction
    {
        readonly List<TransactionObject> pending = new List<TransactionObject>();

        public Transaction(TransactionObject operation, bool executeNow = false)
        {
            pending.Add(operation);
            if (executeNow)
                Execute();
        }

        public void AddTransactionObject(TransactionObject operation)
        {
            pending.Add(operation);
            Execute();
        }

        void Execute()
        {
            lock (ReadHelper.Sync)
            {
                foreach (TransactionObject operation in pending)
                    operation.Execute();
                pending.Clear();
            }
        }
    }

    public abstract class TransactionObject
    {
        /// <summary>The key of the row inserted last, as the store's connection remembers it.</summary>
        protected static int lastInsertRowID;

        internal abstract void Execute();
    }

    /// <summary>
    /// Adds a row. A table whose shipped file names a Key column numbers its rows there, one past the highest.
    /// </summary>
    public class InsertData : TransactionObject
    {
        readonly string table;
        readonly XElement row;

        public InsertData(string table, XElement row)
        {
            this.table = table;
            this.row = new XElement(row);
        }

        internal override void Execute()
        {
            XElement records = ReadHelper.Load(table);
            string key = (string)records.Attribute("Key");
            XElement[] rows = records.Elements(table).ToArray();
            if (key != null)
            {
                lastInsertRowID = rows.Select(r => (int)r.Element(key)).DefaultIfEmpty(0).Max() + 1;
                row.AddFirst(new XElement(key, lastInsertRowID));
            }
            else
            {
                lastInsertRowID = rows.Length + 1;
            }
            records.Add(row);
            ReadHelper.Save(table, records);
        }
    }

    /// <summary>Reads back the key of the row the transaction inserted.</summary>
    public class InsertDataUsingStorageProcedure : TransactionObject
    {
        public object LastInsertRowID { get; private set; }

        internal override void Execute()
        {
            LastInsertRowID = lastInsertRowID;
        }
    }

    public class UpdateData : TransactionObject
    {
        readonly string table;
        readonly UpdatedFields fields;
        readonly TransactionCondition condition;

        public UpdateData(string table, UpdatedFields fields, TransactionCondition condition)
        {
            this.table = table;
            this.fields = fields;
            this.condition = condition;
        }

        internal override void Execute()
        {
            XElement records = ReadHelper.Load(table);
            foreach (XElement row in records.Elements(table).Where(condition.Matches))
                foreach (var field in fields.Fields.Where(f => f.Item1 == table))
                    row.SetElementValue(field.Item2, field.Item3);
            ReadHelper.Save(table, records);
        }
    }

    public class DeleteData : TransactionObject
    {
        readonly string table;
        readonly TransactionCondition condition;

        public DeleteData(string table, TransactionCondition condition)
        {
            this.table = table;
            this.condition = condition;
        }

        internal override void Execute()
        {
            XElement records = ReadHelper.Load(table);
            records.Elements(table).Where(condition.Matches).Remove();
            ReadHelper.Save(table, records);
        }
    }
}
