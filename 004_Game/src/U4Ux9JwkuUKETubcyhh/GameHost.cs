using App.KinectInput;
using EA1bgFJiC37nJbPuQ4q;
using RainEffects;
using Scenes;
using Screens;

namespace U4Ux9JwkuUKETubcyhh
{
	/// <summary>
	/// The game of the launcher: runs the scenes, the rain and the Kinect input of RainEffects.
	/// </summary>
	public class GameHost : Microsoft.Xna.Framework.Game
	{
		public GameHost()
		{
			SceneBase.Host = this;
			Components.Add(new SplashComponent());
			Components.Add(new RainParticleSystem(this));
			Components.Add(new AnimatedComponent());
			KinectSource.Start();
		}
	}
}
