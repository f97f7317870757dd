/*
 * Fills the report's tag dictionary with the current therapist's hospital and department and, when
 * the session has a therapist, that therapist's name and address, overwriting any values already
 * under these keys.
 */
using System.Collections.Generic;

namespace RM
{
    // The report's elements from the manager's data: the hospital's, heading it, and the therapist of its session.
    public partial class RM_Report
    {
        partial void AddManagerData(Dictionary<string, string> elements)
        {
            var user = Singleton<Settings>.Instance.User;
            elements["#HOSPITAL#"] = user.CommercialBrand;
            elements["#DEPARTMENT#"] = user.Department.Name;
            elements["#HOSPITAL_ADDRESS#"] = user.Department.Address;
            // Trim drops the joining space when ZIP or City is empty, so an empty ZIP with City
            // "Rome" gives "Rome".
            elements["#HOSPITAL_CITY#"] = (user.Department.ZIP + " " + user.Department.City).Trim();
            var therapist = new ApplicationController().GetTherapistForSession(Session.IdSession);
            // With no therapist for the session, the #THERAPIST# keys keep whatever they held
            // before.
            if (therapist != null)
            {
                elements["#THERAPIST#"] = therapist.FullName;
                elements["#THERAPIST_ADDRESS#"] = (therapist.Address + " " + therapist.Zip + " " + therapist.City).Trim();
            }
        }
    }
}
