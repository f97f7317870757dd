// Stand-in: colour learning reads the marker's colour from the webcam, a device this manager cannot
// reach here (the DirectShow stand-in delivers no frame), so it never succeeds.
namespace RM
{
    public static class LearnTheColor
    {
        /// <summary>Learns the marker's colour, automatically or with the therapist; true when it was learned.</summary>
        public static bool Start(bool auto)
        {
            return false;
        }
    }
}
