using System.Windows;

namespace RM
{
    /// <summary>
    /// The manager's application class; AppRM and RM_App named it too.
    /// </summary>
    public partial class App : Application
    {
    }
}
