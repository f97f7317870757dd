using Microsoft.Xna.Framework;

namespace GameComponents
{
    /// <summary>
    /// Component of the running game that can carry another component and pass its Initialize,
    /// LoadContent and Update on to it.
    /// </summary>
    internal class ComponentHost : DrawableGameComponent
    {
        private IHostedComponent component;

        public ComponentHost() : base(Core.GraphicsHelper.Game) { }

        /// <summary>
        /// The host itself carries the game it was created in.
        /// </summary>
        protected GameComponent CreationContext { get { return this; } }

        protected IHostedComponent GetComponent() { return component; }
    }

    internal interface IHostedComponent
    {
        void Initialize();
        void LoadContent();
        void Update(GameTime gameTime);
    }
}
