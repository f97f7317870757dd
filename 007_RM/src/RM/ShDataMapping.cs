using System.Collections.Generic;
using System.Linq;
using GarvoRioManager.Model;

namespace RM
{
    /// <summary>
    /// Lookups of the stored data.
    /// </summary>
    public static class ShDataMapping
    {
        // The therapists of the doctors document, by id.
        public static IEnumerable<RM_Doctor> TherapistsById
        {
            get { return RM_Doctor.LoadTherapists(null); }
        }

        // The patient category of the id; null when there is none.
        public static RM_PatientCategory categoryById(int idCategory)
        {
            return RM_PatientCategory.GetAllCategories().FirstOrDefault(category => category.Id == idCategory);
        }

        public static RM_Game gameByGlobalId(int idGameGlobal)
        {
            return RM_Game.GetGameByIdV3(idGameGlobal);
        }
    }
}
