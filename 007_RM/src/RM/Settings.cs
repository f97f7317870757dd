using System.Linq;
using GarvoRioManager.Model;

namespace RM
{
    /// <summary>
    /// The one instance of T.
    /// </summary>
    public static class Singleton<T> where T : new()
    {
        public static readonly T Instance = new T();
    }

    /// <summary>
    /// The manager's session: the therapist using it.
    /// </summary>
    public class Settings
    {
        // The current therapist of the doctors document: the first stored one, or a new one stored at once.
        public RM_Doctor User
        {
            get
            {
                if (RM_Doctor.actualDoctor == null)
                {
                    RM_Doctor.actualDoctor = RM_Doctor.LoadTherapists(null).FirstOrDefault();
                    if (RM_Doctor.actualDoctor == null)
                    {
                        RM_Doctor.actualDoctor = RM_Doctor.AddTherapist();
                        RM_Doctor.actualDoctor.InsertOrUpdate();
                    }
                }
                return RM_Doctor.actualDoctor;
            }
        }

        public void Commit()
        {
            this.User.InsertOrUpdate();
        }
    }
}
