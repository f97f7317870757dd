namespace Runtime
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
