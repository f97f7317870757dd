namespace ScreenManagement
{
    /// <summary>
    /// The screens' base under the name this program gives it.
    /// </summary>
    internal class GameScreen : GameFramework.ScreenComponent
    {
    }
}
