// The state StartupHelper holds.

namespace Startup
{
    internal enum StateHandle
    {
        Ready = 1
    }
}
