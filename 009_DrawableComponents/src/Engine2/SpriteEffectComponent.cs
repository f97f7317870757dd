namespace Engine2
{
    /// <summary>
    /// Sprite component of the running game.
    /// </summary>
    internal class SpriteEffectComponent : Sprites2.SpriteComponent
    {
        public SpriteEffectComponent() : base(Core.GraphicsHelper.Game) { }
    }
}
