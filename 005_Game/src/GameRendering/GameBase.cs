using Behaviors;
using DrawableComponents;
using Entities;
using Fluid.Droplets;
using Game.Animation;
using Game.Cameras;
using Game.Models;
using Items;
using Loading;
using MatrixComponents;
using Microsoft.Xna.Framework;
using Oarsman;
using QweqgZ64WLTTfGfRIeY;
using Rendering3;

namespace GameRendering
{
    /// <summary>
    /// The game's window and loop: creates the game's screens, components, actor and droplets and
    /// runs them.
    /// </summary>
    internal class GameBase : Microsoft.Xna.Framework.Game
    {
        private readonly Actor actor = new Actor();
        private readonly MistDroplet mist = new MistDroplet(Vector3.Zero, 1f);
        private readonly OarDroplet oar = new OarDroplet(1f, 1f);

        public GameBase()
        {
            Content.RootDirectory = "Content";
            GameMain.ContentManager = Content;
            Core.GraphicsHelper.Game = this;
            Components.Add(new EmptyDrawableComponent(this));
            Components.Add(new MatrixComponent(this));
            Components.Add(new LoadingScene());
            Components.Add(new Menus.MenuScene());
            Components.Add(new Scenes2.MenuScene());
            Components.Add(new ItemList());
            Components.Add(new RenderPass());
            Components.Add(new MovableEntity());
            Components.Add(new CameraScene());
            Components.Add(new ModelViewer());
            Components.Add(new AnimatedActor());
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
    }
}
