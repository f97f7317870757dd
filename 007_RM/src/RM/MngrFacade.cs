using System;
using System.Collections.Generic;
using System.Linq;

namespace RM
{
    /// <summary>
    /// The patients page's access to the patient store.
    /// </summary>
    public static class MngrFacade
    {
        /// <summary>Stores a new patient of that name; an empty name adds none and gives null.</summary>
        public static RM_Patient CreateNewPatient(string name)
        {
            if (String.IsNullOrEmpty(name))
                return null;
            RM_Patient patient = RM_Patient.AddPatient();
            patient.NameLast = name;
            patient.Commit();
            return patient;
        }

        /// <summary>The stored patients whose name holds the search text and, unless it is null, who belong to the category.</summary>
        public static List<RM_Patient> GetPatients(string search, RM_PatientCategory category)
        {
            return RM_PackageOperator.GetPatientIds().Select(RM_Patient.GetPatient)
                .Where(p => p.Name.IndexOf(search ?? "", StringComparison.CurrentCultureIgnoreCase) >= 0)
                .Where(p => category == null || p.ContainsCategory(category.Name))
                .ToList();
        }
    }
}
