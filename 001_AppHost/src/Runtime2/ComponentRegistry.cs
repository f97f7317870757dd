namespace Runtime2
{
    /// <summary>
    /// The obfuscator's module initialiser and string getter; the strings it hides stay hidden.
    /// </summary>
    internal static class ComponentRegistry
    {
        internal static void Initialize()
        {
        }

        internal static string GetString(int id)
        {
            return null;
        }
    }
}

namespace EmbeddedAssemblyLoader
{
    /// <summary>
    /// The obfuscator's loader of embedded assemblies; the program embeds none it can read.
    /// </summary>
    internal static class EmbeddedResourceLoader
    {
        internal static void Initialize()
        {
        }
    }
}
