/*
 * Keeps the note rows in memory over a store reached through ReadHelper and the transaction
 * classes. A table enumerates the stored rows, builds each row object once, and files it by key
 * with a text snapshot of its cells. InsertOnSubmit and DeleteOnSubmit only queue rows.
 * SubmitChanges then, table by table, inserts, deletes, and rewrites each tracked row whose cells
 * no longer match its snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using RM.Common.DotNetCommon;
using RM.Common.DotNetCommon.Collections;
using Sylelor.RuleMaster.RulesCommon;

namespace RM
{
    /// <summary>
    /// The notes' tables (App.MyContext), LINQ-to-SQL style over the manager's table store: one XML
    /// file a table in RM_Config.DataFolder. SubmitChanges writes what was inserted, deleted or
    /// changed since the rows were read.
    /// </summary>
    public class RM_DataContext
    {
        public RM_Table<RM_NotePatient> RM_NotesPatient { get; private set; }
        public RM_Table<RM_NoteGame> RM_NotesGame { get; private set; }
        public RM_Table<RM_NoteGameEffectiveLevel> RM_NotesGameEffectiveLevel { get; private set; }

        public RM_DataContext()
        {
            RM_NotesPatient = new RM_Table<RM_NotePatient>("RM_NotesPatient", null);
            RM_NotesGame = new RM_Table<RM_NoteGame>("RM_NotesGame", null);
            // Only effective-level notes get the context, which their RM_NoteGame property needs
            // to find the linked game note.
            RM_NotesGameEffectiveLevel = new RM_Table<RM_NoteGameEffectiveLevel>("RM_NotesGameEffectiveLevel", level => level.Context = this);
        }

        public void SubmitChanges()
        {
            RM_NotesPatient.Submit();
            RM_NotesGame.Submit();
            RM_NotesGameEffectiveLevel.Submit();
        }
    }

    /// <summary>
    /// A table of the context: its [Column] properties are the row's columns, the primary key is
    /// numbered by the store. Reading it gives the stored rows, each the same object every time.
    /// </summary>
    public class RM_Table<T> : IEnumerable<T> where T : class, new()
    {
        /// <summary>
        /// Computed once per row type: only properties marked [Column], counting inherited
        /// attributes.
        /// </summary>
        static readonly PropertyInfo[] columns = typeof(T).GetProperties().Where(p => p.IsDefined(typeof(ColumnAttribute), true)).ToArray();
        /// <summary>
        /// Single throws, failing the type's initialisation, unless exactly one column is the
        /// primary key.
        /// </summary>
        static readonly PropertyInfo key = columns.Single(p => Column(p).IsPrimaryKey);

        readonly string table;
        readonly Action<T> attach;
        /// <summary>
        /// Rows already built, by key, so enumerating twice gives the same objects.
        /// </summary>
        readonly Dictionary<int, T> read = new Dictionary<int, T>();
        /// <summary>
        /// Each tracked row's cells as XML text when last read or written; Submit compares against
        /// it to find changed rows.
        /// </summary>
        readonly Dictionary<T, string> stored = new Dictionary<T, string>();
        readonly List<T> inserted = new List<T>();
        readonly List<T> deleted = new List<T>();

        internal RM_Table(string table, Action<T> attach)
        {
            this.table = table;
            this.attach = attach ?? (row => { });
        }

        public void InsertOnSubmit(T row)
        {
            inserted.Add(row);
            attach(row);
        }

        public void DeleteOnSubmit(T row)
        {
            deleted.Add(row);
        }

        internal void Submit()
        {
            foreach (T row in inserted)
            {
                // The key cell is left out of the inserted row. The id reported by LastInsertRowID
                // is then set on the row, so Track files it under that new id.
                Transaction transaction = new Transaction(new InsertData(table, new XElement(table, Cells(row).Where(c => c.Name != key.Name))));
                InsertDataUsingStorageProcedure insertId = new InsertDataUsingStorageProcedure();
                transaction.AddTransactionObject(insertId);
                key.SetValue(row, Convert.ToInt32(insertId.LastInsertRowID));
                Track(row);
            }
            inserted.Clear();
            foreach (T row in deleted)
            {
                new Transaction(new DeleteData(table, new TransactionCondition(key.Name, key.GetValue(row).ToString())), true);
                // The row is dropped from both maps, so it is not rewritten as changed below.
                read.Remove((int)key.GetValue(row));
                stored.Remove(row);
            }
            deleted.Clear();
            // ToList copies the changed rows first, since writing stored[row] while enumerating
            // its keys would throw. For example, a note whose Body changed since reading no longer
            // matches its snapshot and is written back whole, key included.
            foreach (T row in stored.Keys.Where(r => stored[r] != Row(r)).ToList())
            {
                UpdatedFields fields = new UpdatedFields();
                foreach (XElement cell in Cells(row))
                    fields.AddField(table, cell.Name.LocalName, cell.Value);
                new Transaction(new UpdateData(table, fields, new TransactionCondition(key.Name, key.GetValue(row).ToString())), true);
                stored[row] = Row(row);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            XElement[] rows;
            // Only the load is under the lock; the rows are copied out so that the yields run
            // outside it.
            lock (ReadHelper.Sync)
            {
                rows = ReadHelper.Load(table).Elements(table).ToArray();
            }
            foreach (XElement element in rows)
            {
                T row;
                // A row read before is returned as it is, not refreshed from the store, so its
                // unsubmitted changes survive.
                if (!read.TryGetValue((int)element.Element(key.Name), out row))
                {
                    row = new T();
                    foreach (PropertyInfo column in columns)
                    {
                        XElement cell = element.Element(column.Name);
                        // DateTime cells use XElement's XML date conversion, matching how Cells
                        // writes them; every other type goes through Convert.ChangeType with the
                        // invariant culture.
                        object value = column.PropertyType == typeof(DateTime) ? (DateTime)cell : Convert.ChangeType(cell.Value, column.PropertyType, CultureInfo.InvariantCulture);
                        // A column with a Storage field is read into the field, past the setter.
                        if (Column(column).Storage != null)
                            typeof(T).GetField(Column(column).Storage, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(row, value);
                        else
                            column.SetValue(row, value);
                    }
                    attach(row);
                    Track(row);
                }
                yield return row;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        void Track(T row)
        {
            read[(int)key.GetValue(row)] = row;
            stored[row] = Row(row);
        }

        static IEnumerable<XElement> Cells(T row)
        {
            // Each column becomes an element named after its property, with its value written in
            // XML form.
            return columns.Select(c => new XElement(c.Name, c.GetValue(row)));
        }

        string Row(T row)
        {
            return new XElement(table, Cells(row)).ToString();
        }

        static ColumnAttribute Column(PropertyInfo property)
        {
            return (ColumnAttribute)property.GetCustomAttributes(typeof(ColumnAttribute), true)[0];
        }
    }
}
