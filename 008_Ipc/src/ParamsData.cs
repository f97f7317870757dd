/*
 * Holds the launch settings and command events shared over the IPC channel as a remoting
 * singleton. Clients holding a proxy can fill the public fields, set Parameters and call the Raise
 * methods. GameData subscribes to all seven events and re-raises them inside the game.
 */
using System;

namespace Ipc
{
    [Serializable]
    class ParamsData : MarshalByRefObject
    {
        public const int ParametersCount = 16;

        /// <summary>
        /// A null lease means the singleton never expires. Otherwise, an idle timeout could discard
        /// it, and a fresh instance would lose its fields and event subscriptions.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
        string parameters = null;
        public string Parameters {
            get { return parameters;}
            set {
                // Raises ParametersChanged only when the string actually changes; assigning an
                // equal string, or null over null, notifies nobody.
                if (parameters != value) {
                    parameters = value;
                    if (ParametersChanged != null)
                        ParametersChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Plain public fields with no change notification; readers see only the latest values.
        /// </summary>
        public int MotionMode;
        public int PositioningTime;
        public int StatsTime;
        public string FirstName;
        public string LastName;
        public string AvatarPath;
        public int Monitor;
        public string MonitorName;
        public int WebCam;
        public int MonitorWidth;
        public int MonitorHeight;
        public int WebCamWidth;
        public int WebCamHeight;
        public string SN;
        public bool Fullscreen;
        public GraphicsDetails GraphicsDetails;
        public bool MusicEnable;
        public int DetectShower;
        public int Level;
        public bool IsDemo;
        public bool EnforceColor;

        public event EventHandler ParametersChanged;

        /// <summary>
        /// Handlers run synchronously within the caller's remote call, so an exception thrown by a
        /// handler propagates back to whoever called the Raise method.
        /// </summary>
        public void RaiseExitDemand()
        {
            if (ExitDemand != null)
                ExitDemand(this, EventArgs.Empty);
        }
        public event EventHandler ExitDemand;

        public void RaiseScreenshotDemand()
        {
            if (ScreenshotDemand != null)
                ScreenshotDemand(this, EventArgs.Empty);
        }
        public event EventHandler ScreenshotDemand;


        public void RaisePositionFinished()
        {
            if (PositionFinished != null)
                PositionFinished(this, EventArgs.Empty);
        }
        public event EventHandler PositionFinished;

        public void RaiseStatsFinished()
        {
            if (StatsFinished != null)
                StatsFinished(this, EventArgs.Empty);
        }
        public event EventHandler StatsFinished;
        
        public void RaiseColorFinished()
        {
            if (ColorFinished != null)
                ColorFinished(this, EventArgs.Empty);
        }
        public event EventHandler ColorFinished;

        public void RaisePause()
        {
            if (Pause != null)
                Pause(this, EventArgs.Empty);
        }
        public event EventHandler Pause;
    }
}
