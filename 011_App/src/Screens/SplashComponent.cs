using System.Runtime.CompilerServices;
using System.Windows.Forms;
using EA1bgFJiC37nJbPuQ4q;
using FbMsCcwyfuSxTtqqAhd;
using FIDOMJwC2jEcO1GkUYW;
using ExtendedVertexLayouts;
using LJ68Gq0CqdVwnjDCWoR;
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
