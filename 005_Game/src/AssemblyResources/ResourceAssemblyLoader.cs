// Stand-in for the obfuscator's resource-assembly loader: the hidden resources are not loaded.
namespace AssemblyResources
{
    internal static class ResourceAssemblyLoader
    {
        public static void EnsureInitialized()
        {
        }
    }
}
