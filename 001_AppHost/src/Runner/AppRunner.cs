using System;
using System.Runtime.Remoting;
using Gameplay;
using GameFramework;

namespace Runner
{
    /// <summary>
    /// The game of this program: its screens, scene, label and physics, run as components.
    /// Started by the manager, it takes the manager's parameters through the link; alone, it runs as it is.
    /// </summary>
    public class AppRunner : Microsoft.Xna.Framework.Game
    {
        internal Ipc.GameData gameData;

        public AppRunner()
        {
            ScreenComponent.Host = this;
            Components.Add(new Levels.DemoScreen());
            Components.Add(new Screens.FadeScreen());
            Components.Add(new Game.Scenes.GameScene());
            Components.Add(new Game.Components.TextLabel(this));
            Components.Add(new Physics.PhysicsGame(this));
            try
            {
                gameData = new Ipc.GameData();
                gameData.ParametersChanged += OnParametersChanged;
                gameData.ExitDemand += (s, e) => Exit();
                gameData.Pause += (s, e) => GlobalState.IsPaused = true;
                // The manager sends its parameters as soon as the link is made, before these handlers.
                if (gameData.Parameters != null)
                    OnParametersChanged(this, EventArgs.Empty);
            }
            catch (RemotingException)
            {
            }
        }

        // Runs on a remoting thread: it only copies the manager's values into the settings.
        void OnParametersChanged(object sender, EventArgs e)
        {
            GlobalState.DisplayMode = gameData.Fullscreen ? WindowMode.FullScreen : WindowMode.Windowed;
            GlobalState.Level = gameData.Level;
            GlobalState.IsMuted = !gameData.MusicEnable;
            GlobalState.QualityLevel = gameData.GraphicsDetails == Ipc.GraphicsDetails.Low ? QualityPreset.Low : QualityPreset.High;
            GlobalState.IsDemo = gameData.IsDemo;
            GlobalState.PlayerName = gameData.FirstName + " " + gameData.LastName;
            GlobalState.Context = gameData.Parameters;
        }

        // Main's using block disposes the runner after Run: the manager gets the result, then the link is released.
        protected override void Dispose(bool disposing)
        {
            if (gameData != null)
            {
                gameData.Results = string.Format("<Result><Score>{0}</Score><Level>{1}</Level></Result>", GlobalState.Score, GlobalState.Level);
                gameData.Release();
            }
            base.Dispose(disposing);
        }
    }
}
