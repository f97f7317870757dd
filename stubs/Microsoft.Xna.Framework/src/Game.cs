// Stand-in for XNA 4.0's Game and components: a WinForms window that updates and draws on a timer.
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    public class GameTime
    {
        public GameTime() { }

        public GameTime(TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
        }

        public TimeSpan TotalGameTime { get; set; }
        public TimeSpan ElapsedGameTime { get; set; }
    }

    public class Game : IDisposable
    {
        private Form window;
        private volatile bool exiting;
        internal bool initialized;

        public Game()
        {
            Components = new GameComponentCollection(this);
            Content = new ContentManager();
        }

        public GameComponentCollection Components { get; }
        public ContentManager Content { get; set; }
        public GraphicsDevice GraphicsDevice { get; private set; }

        // Runs until Exit() is called (from any thread) or the window is closed; an exception
        // thrown by Update or Draw ends the loop and leaves Run, as in XNA.
        public void Run()
        {
            ExceptionDispatchInfo failure = null;
            // Frames are driven by a WinForms timer of about 16 ms, and each tick runs one Update
            // and one Draw; XNA's default fixed time step can run extra updates to catch up.
            using (window = new Form { ClientSize = new System.Drawing.Size(800, 480) })
            using (var timer = new Timer { Interval = 16 })
            {
                GraphicsDevice = new GraphicsDevice(window);
                Initialize();
                var clock = Stopwatch.StartNew();
                var last = TimeSpan.Zero;
                timer.Tick += (s, e) =>
                {
                    var now = clock.Elapsed;
                    var time = new GameTime(now, now - last);
                    last = now;
                    try
                    {
                        if (!exiting) Update(time);
                        if (!exiting) Draw(time);
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                        exiting = true;
                    }
                    if (exiting) window.Close();
                };
                window.Shown += (s, e) => timer.Start();
                Application.Run(window);
                timer.Stop();
                UnloadContent();
                foreach (var c in Components.OfType<DrawableGameComponent>().ToList()) c.UnloadContent();
            }
            window = null;
            failure?.Throw();
        }

        public void Exit()
        {
            exiting = true;
        }

        protected virtual void Initialize()
        {
            foreach (var c in Components.ToList()) c.Initialize();
            initialized = true;
            if (GraphicsDevice != null) LoadContent();
        }

        protected virtual void LoadContent() { }

        protected virtual void UnloadContent() { }

        protected virtual void Update(GameTime gameTime)
        {
            // Components update in the order they were added; XNA orders them by UpdateOrder,
            // which this stub lacks.
            foreach (var c in Components.Where(c => c.Enabled).ToList()) c.Update(gameTime);
        }

        protected virtual void Draw(GameTime gameTime)
        {
            // Components draw in the order they were added rather than by DrawOrder as in XNA.
            foreach (var c in Components.OfType<DrawableGameComponent>().Where(c => c.Visible).ToList()) c.Draw(gameTime);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the window is released here; XNA's Game also disposes its components.
            window?.Dispose();
        }
    }

    public sealed class GameComponentCollection : Collection<GameComponent>
    {
        private readonly Game game;

        internal GameComponentCollection(Game game)
        {
            this.game = game;
        }

        // As in XNA, a component added to a running game is initialized at once.
        protected override void InsertItem(int index, GameComponent item)
        {
            base.InsertItem(index, item);
            if (game.initialized) item.Initialize();
        }
    }

    public class GameComponent
    {
        public GameComponent(Game game)
        {
            Game = game;
        }

        public Game Game { get; }
        public bool Enabled { get; set; } = true;

        public virtual void Initialize() { }

        public virtual void Update(GameTime gameTime) { }
    }

    public class DrawableGameComponent : GameComponent
    {
        public DrawableGameComponent(Game game) : base(game) { }

        public bool Visible { get; set; } = true;
        public GraphicsDevice GraphicsDevice => Game.GraphicsDevice;

        public override void Initialize()
        {
            base.Initialize();
            if (GraphicsDevice != null) LoadContent();
        }

        protected internal virtual void LoadContent() { }

        protected internal virtual void UnloadContent() { }

        public virtual void Draw(GameTime gameTime) { }
    }
}

namespace Microsoft.Xna.Framework.Audio { internal static class Placeholder { } }
namespace Microsoft.Xna.Framework.Input { internal static class Placeholder { } }
namespace Microsoft.Xna.Framework.Input.Touch { internal static class Placeholder { } }
namespace Microsoft.Xna.Framework.Media { internal static class Placeholder { } }
