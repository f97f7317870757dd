using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace GameFramework
{
	/// <summary>
	/// Base of the screens: a drawable component made without arguments, which joins the game
	/// that the program's runner names in Host and loads through that game's content manager.
	/// </summary>
	internal class ScreenComponent : DrawableGameComponent
	{
		internal static Microsoft.Xna.Framework.Game Host;

		public ScreenComponent()
			: base(Host)
		{
		}

		public ContentManager Content
		{
			get { return Game.Content; }
		}
	}
}
