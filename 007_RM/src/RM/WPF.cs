using System.Windows;

namespace RM
{
    /// <summary>
    /// Readies WPF for the manager's controls, also where they are built outside the running
    /// manager (a report printed on its own): the application their resources come from.
    /// </summary>
    public static class WPF
    {
        public static void JumpStart()
        {
            if (Application.Current == null)
                new Application();
        }
    }
}
