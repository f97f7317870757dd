using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ExtendedVertexLayouts;
using Screens;
using Scenes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Screens
{
    /// <summary>
    /// Splash screen shell that adds nothing to SceneBase.
    /// </summary>
    internal class SplashComponent : SceneBase
    {
    }
}
