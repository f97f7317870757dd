/*
 * Declares a screen component whose Progress and Speed read as zero and discard assignments, and
 * whose Start, Stop, Update, Draw and loading overrides run empty bodies.
 */
using System;
using Microsoft.Xna.Framework;
using GameFramework;

namespace AnimatedScreens
{
	internal class AnimatedScreen : ScreenComponent
	{
		public int Progress
		{
			get { return 0; }
			set { }
		}

		public int Speed
		{
			get { return 0; }
			set { }
		}

		public event EventHandler Completed;

		protected override void LoadContent()
		{}

		public void Start()
		{}

		public void Stop()
		{}

		protected void ResetTimer()
		{}

		public override void Update(GameTime gameTime)
		{}

		protected virtual void OnFinished()
		{}

		public override void Draw(GameTime gameTime)
		{}
	}
}
