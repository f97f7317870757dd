/*
 * Derives an empty scene type from SceneBase that adds no members of its own.
 */
using Scenes;
namespace Screens
{
    internal class SplashComponent : SceneBase
    {
    }
}
