using System.Diagnostics;

namespace RM
{
    /// <summary>
    /// Logs the errors the manager's controls catch, through the trace listeners.
    /// </summary>
    public static class ExceptionLogService
    {
        public static void WriteLog(string message)
        {
            Trace.TraceError(message);
        }
    }
}
