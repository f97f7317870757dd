using System.Runtime.Remoting;
using Display;
using App.KinectInput;
using Game.Config;
using Ipc;
using RainEffects;
using Scenes;
using Screens;

namespace Game
{
	/// <summary>
	/// The game of the launcher: runs the scenes, the rain and the Kinect input of RainEffects.
	/// </summary>
	public class GameHost : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// The link to the manager; null when no manager answered and the game runs alone.
		/// </summary>
		internal GameData link;

		public GameHost()
		{
			SceneBase.Host = this;
			Components.Add(new SplashComponent());
			Components.Add(new RainParticleSystem(this));
			Components.Add(new AnimatedComponent());
			KinectSource.Start();
			try
			{
				link = new GameData();
				link.ParametersChanged += (s, e) => TakeParameters();
				link.ExitDemand += (s, e) => Exit();
				link.Pause += (s, e) => GameSettings.IsPaused = true;
				// Parameters the manager sent while the link was being made arrived before these handlers.
				if (link.Parameters != null)
					TakeParameters();
			}
			catch (RemotingException)
			{
			}
		}

		void TakeParameters()
		{
			GameSettings.DisplayMode = link.Fullscreen ? DisplayKind.Fullscreen : DisplayKind.Windowed;
			GameSettings.QualityLevel = link.Level;
			GameSettings.AudioEnabled = link.MusicEnable;
			GameSettings.IsDemo = link.IsDemo;
			GameSettings.SavedProfile = link.FirstName + " " + link.LastName;
			GameSettings.LastSession = link.Parameters;
		}

		protected override void Dispose(bool disposing)
		{
			if (link != null)
			{
				link.Results = "<Result><Score>" + GameSettings.RetryCount + "</Score><Level>" + GameSettings.QualityLevel + "</Level></Result>";
				link.Release();
			}
			base.Dispose(disposing);
		}
	}
}
