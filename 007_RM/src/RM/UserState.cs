using System.Collections.Generic;
using System.Linq;

namespace RM
{
    /// <summary>
    /// What the patients page offers the user: the patient categories to filter by.
    /// </summary>
    public static class UserState
    {
        public static List<CtrlCategory> listPatientCategories = RM_PatientCategory.GetAllCategories().Select(c => new CtrlCategory(c)).ToList();
    }

    /// <summary>
    /// The category filter's state when no category is chosen.
    /// </summary>
    public enum PatientCategory
    {
        Undefined
    }
}
