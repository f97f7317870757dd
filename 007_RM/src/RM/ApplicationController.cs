using System;
using System.Globalization;
using System.Xml.Linq;
using RM.Common.DotNetCommon;
using Sylelor.RuleMaster.RulesCommon;

namespace RM
{
    /// <summary>
    /// Keeps the sessions, the trainings played whose results are stored, in the table TabSessions:
    /// each with its patient and the therapist who ran it.
    /// </summary>
    public partial class ApplicationController
    {
        /// <summary>Stores a session of the patient, run by the therapist using the manager, and gives its id.</summary>
        public int AddSession(int idPatient, DateTime date)
        {
            Transaction dbAccess = new Transaction(new InsertData("TabSessions", new XElement("TabSessions",
                new XElement("IdPatient", idPatient),
                new XElement("IdTherapist", Singleton<Settings>.Instance.User.IdDoctor),
                new XElement("Date", date.ToString(RM_PackageOperator.DateTimeFormat, CultureInfo.InvariantCulture)))));
            InsertDataUsingStorageProcedure dataInsertStored = new InsertDataUsingStorageProcedure();
            dbAccess.AddTransactionObject(dataInsertStored);
            return Convert.ToInt32(dataInsertStored.LastInsertRowID);
        }

        /// <summary>The id of the therapist who ran the session; 0 when it is not stored.</summary>
        public int GetIdTherapistForSession(int idSession)
        {
            XElement session = ReadHelper.GetRecordsFromTable("TabSessions", new TransactionCondition("IdSession", idSession.ToString()), 1).Element("TabSessions");
            return session == null ? 0 : (int)session.Element("IdTherapist");
        }
    }
}
