using System;
using System.Collections.Generic;
using System.Linq;
using GarvoRioManager.Model;
using RehabManager.RMClasses;

namespace GARMEREL
{
    /// <summary>
    /// The therapists of the doctors document, as the therapists page finds, adds and saves them.
    /// </summary>
    public class RM_Manager
    {
        static RM_Manager instance;

        // Therapists added since the last Commit.
        readonly List<RM_Doctor> added = new List<RM_Doctor>();

        public static RM_Manager GetInstance()
        {
            return instance ?? (instance = new RM_Manager());
        }

        // The therapists whose last name starts with the given text; all of them for "".
        public IQueryable<RM_Doctor> GetDocFromLastName(string lastName)
        {
            return RM_Doctor.LoadTherapists(null).Where(d => d.Surname.StartsWith(lastName, StringComparison.CurrentCultureIgnoreCase)).AsQueryable();
        }

        public RM_Doctor GetDocByNameAndSurename(string givenname, string surname)
        {
            return RM_Doctor.LoadTherapists(null).FirstOrDefault(d => d.Givenname == givenname && d.Surname == surname);
        }

        public void AddDoctor(RM_Doctor doctor)
        {
            this.added.Add(doctor);
        }

        public void Commit()
        {
            foreach (RM_Doctor doctor in this.added)
            {
                doctor.InsertOrUpdate();
            }
            this.added.Clear();
        }
    }
}
