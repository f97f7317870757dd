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
