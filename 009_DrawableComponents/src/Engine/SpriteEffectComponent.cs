namespace Engine
{
    /// <summary>
    /// Sprite component of the running game.
    /// </summary>
    internal class SpriteEffectComponent : Sprites.SpriteComponent
    {
        public SpriteEffectComponent() : base(Core.GraphicsHelper.Game) { }
    }
}
