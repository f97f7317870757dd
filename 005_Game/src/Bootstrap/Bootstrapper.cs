// Stand-in for the obfuscator's runtime: its module set-up does nothing and the hidden strings are not decoded.
namespace Bootstrap
{
    internal static class Bootstrapper
    {
        public static void Initialize()
        {
        }

        public static object GetString(int id)
        {
            return null;
        }
    }
}
