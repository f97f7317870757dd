using System.Linq;
using GarvoRioManager.Model;

namespace RM
{
    public partial class ApplicationController
    {
        /// <summary>The therapist who ran the session; null when none is known.</summary>
        public RM_Doctor GetTherapistForSession(int idSession)
        {
            int idTherapist = GetIdTherapistForSession(idSession);
            return ShDataMapping.TherapistsById.FirstOrDefault(therapist => therapist.IdDoctor == idTherapist);
        }
    }
}
