// Stand-in for the manager's string resources, which are not decoded: every key gives null.
namespace RM
{
    public static class RM_Resources
    {
        public static string GetString(string key)
        {
            return null;
        }
    }
}
