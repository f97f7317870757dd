using System.Collections.Generic;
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
    }
}
