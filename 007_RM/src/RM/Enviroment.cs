namespace RM
{
    /// <summary>
    /// What the manager was set up with: whether its reports show the session's data.
    /// </summary>
    public class Enviroment
    {
        public static readonly Enviroment Initilize = new Enviroment();

        public bool SessionData = true;
    }

    public static class StringExtensions
    {
        public static bool IsNullOrEmptyTrim(this string text)
        {
            return text == null || text.Trim().Length == 0;
        }
    }
}
