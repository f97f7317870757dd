// Stand-in for the obfuscator's runtime: its module set-up does nothing and the hidden strings are not decoded.
namespace Bootstrap
{
    internal static class Bootstrapper
    {
        public static void cXUNL8uwDx()
        {
        }

        public static object Ll9aY8UZV4(int id)
        {
            return null;
        }
    }
}
