using System.Diagnostics;
using System.Reflection;

namespace RM
{
    /// <summary>
    /// The manager's program file and its log of what the user does.
    /// </summary>
    public class TrackUserActivity
    {
        public static string ExecutablePath
        {
            get { return Assembly.GetEntryAssembly().Location; }
        }

        public void Log(string text, TraceLevel level)
        {
            Trace.WriteLine(text, level.ToString());
        }
    }
}
