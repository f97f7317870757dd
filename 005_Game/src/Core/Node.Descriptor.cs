/*
 * Nests an empty Descriptor class inside the partial class Node.
 */
namespace Core
{
    internal partial class Node
    {
        internal class Descriptor
        {
        }
    }
}
