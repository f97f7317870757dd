using System;
using System.Runtime.Remoting;
using Behaviors;
using DrawableComponents;
using Entities;
using Fluid.Droplets;
using Fluid.Rendering;
using Game.Animation;
using Game.Cameras;
using Game.Models;
using GameSetup;
using Items;
using Loading;
using MatrixComponents;
using Microsoft.Xna.Framework;
using Oarsman;
using GameContent;
using Rendering;

namespace GameRendering
{
    /// <summary>
    /// The game's window and loop: creates the game's screens, components, actor and droplets and
    /// runs them. Started by the manager, it takes the manager's parameters through the link; alone,
    /// it runs as it is.
    /// </summary>
    internal class GameBase : Microsoft.Xna.Framework.Game
    {
        private readonly Actor actor = new Actor();
        private readonly MistDroplet mist = new MistDroplet(Vector3.Zero, 1f);
        private readonly OarDroplet oar = new OarDroplet(1f, 1f);
        internal Ipc.GameData gameData;

        public GameBase()
        {
            Content.RootDirectory = "Content";
            GameMain.ContentManager = Content;
            Core.GraphicsHelper.Game = this;
            Components.Add(new EmptyDrawableComponent(this));
            Components.Add(new MatrixComponent(this));
            Components.Add(new LoadingScene());
            Components.Add(new Menus.MenuScene());
            Components.Add(new Scenes.MenuScene());
            Components.Add(new ItemList());
            Components.Add(new RenderPass());
            Components.Add(new MovableEntity());
            Components.Add(new CameraScene());
            Components.Add(new ModelViewer());
            Components.Add(new AnimatedActor());
            try
            {
                gameData = new Ipc.GameData();
                gameData.ParametersChanged += OnParametersChanged;
                gameData.ExitDemand += (s, e) => Exit();
                gameData.Pause += (s, e) => RuntimeConfig.IsPaused = true;
                // Parameters the manager sent while the link was being made arrived before these handlers.
                if (gameData.Parameters != null)
                    OnParametersChanged(gameData, EventArgs.Empty);
            }
            catch (RemotingException)
            {
            }
        }

        // Runs on a remoting thread: it only copies the manager's values into the settings.
        private void OnParametersChanged(object sender, EventArgs e)
        {
            GameConfig.IsFullScreen = gameData.Fullscreen;
            GameConfig.Level = (LevelKind)gameData.Level;
            GameConfig.IsSoundEnabled = gameData.MusicEnable;
            GameConfig.IsDemo = gameData.IsDemo;
            GameConfig.CurrentPlayer = gameData.FirstName + " " + gameData.LastName;
            GameConfig.CurrentLevel = gameData.Parameters;
        }

        protected override void Initialize()
        {
            base.Initialize();
            actor.OnStart();
        }

        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            mist.Advance((float)gameTime.ElapsedGameTime.TotalSeconds);
            oar.Update(oar.Position);
        }

        protected override void UnloadContent()
        {
            actor.OnStop();
            base.UnloadContent();
        }

        // Main's using block disposes the game after Run: the manager gets the result, then the link
        // is released.
        protected override void Dispose(bool disposing)
        {
            if (gameData != null)
            {
                gameData.Results = "<Result><Score>" + GameConfig.Score + "</Score><Level>" + (int)GameConfig.Level + "</Level></Result>";
                gameData.Release();
            }
            base.Dispose(disposing);
        }
    }
}
