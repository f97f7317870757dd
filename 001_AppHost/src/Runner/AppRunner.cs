using LGQuVC3IM0VbQiOZeU;

namespace Runner
{
    /// <summary>
    /// The game of this program: its screens, scene, label and physics, run as components.
    /// </summary>
    public class AppRunner : Microsoft.Xna.Framework.Game
    {
        public AppRunner()
        {
            ScreenComponent.Host = this;
            Components.Add(new Levels.DemoScreen());
            Components.Add(new Screens.FadeScreen());
            Components.Add(new Game.Scenes.GameScene());
            Components.Add(new Game.Components.TextLabel(this));
            Components.Add(new Physics.PhysicsGame(this));
        }
    }
}
