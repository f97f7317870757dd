/*
 * Declares a menu screen whose LoadContent override does nothing.
 */
namespace GameFramework
{
	internal class MenuScreen : ScreenComponent
	{
		protected override void LoadContent()
		{}
	}
}
