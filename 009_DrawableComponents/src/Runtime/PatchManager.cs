// Stand-in for the obfuscator's string getter: the hidden strings are not decoded.
namespace Runtime
{
    internal static class PatchManager
    {
        public static object DecryptConfigString(int id)
        {
            return null;
        }
    }
}
