/*
 * An internal enum of three states; Idle comes first, so a new field of this type starts as Idle.
 */
namespace Controls
{
    internal enum SceneTransition
    {
        Idle,
        Begin,
        End
    }
}
