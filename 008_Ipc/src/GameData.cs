/*
 * Links a game process to a peer over .NET Remoting IPC. The constructor registers a channel on a
 * randomly named pipe and hosts a ParamsData singleton on it. It subscribes to that object's
 * events through a proxy, then hands the pipe name to a StatsData object reached at a fixed port.
 * After that, settings are read from ParamsData, its events are re-raised as GameData events, and
 * outgoing notifications and shared values go to StatsData. The Raise methods, GetText, Results
 * and ScreenshotPath catch RemotingException and report it through ExceptionOccurred instead of
 * throwing; Release unregisters the channel.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;
using System.Threading;


namespace Ipc
{   
    /// <summary>
    /// Derives from MarshalByRefObject, so handlers attached to the ParamsData proxy reach this
    /// instance by reference when the remote side invokes them, not a serialized copy.
    /// </summary>
    [Serializable]
    public class GameData : MarshalByRefObject
    {
        /// <summary>
        /// Proxy to the peer's StatsData; every outgoing notification and shared value (color,
        /// background, results, screenshot path, texts) goes through it.
        /// </summary>
        StatsData statsData;
        /// <summary>
        /// Proxy to the singleton hosted on this instance's own port; it is the source of all
        /// read-only settings and incoming events.
        /// </summary>
        ParamsData paramsData;
        /// <summary>
        /// Raised with the caught RemotingException as sender and empty args, so handlers must cast
        /// sender to get the error. With no subscriber, the error is silently dropped.
        /// </summary>
        public event EventHandler ExceptionOccurred;
        public event EventHandler Pause;
        /// <summary>
        /// Kept only so Release can unregister the same channel.
        /// </summary>
        IpcChannel ipc;

        public GameData()
        {
            try
            {
                BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
                provider.TypeFilterLevel = TypeFilterLevel.Full;
                BinaryClientFormatterSinkProvider client = new BinaryClientFormatterSinkProvider();
                IDictionary properties = new Hashtable();

                // Appending a new GUID gives each GameData its own pipe name, so two instances in
                // one session don't collide on the port.
                string port = "GarvoRioGame" + Guid.NewGuid().ToString();
                properties["portName"] = port;
                // Full filtering carries the link's event handlers; only this user's processes may connect.
                properties["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;

                // The server provider handles calls coming in on this port; the client provider is
                // used for calls this process makes, including those to the peer.
                ipc = new IpcChannel(properties, client, provider);
                ChannelServices.RegisterChannel(ipc, false);

                // Singleton mode means every client of this URI shares one ParamsData instance,
                // created by the remoting infrastructure on first use.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(ParamsData), "ParamsData.rem", WellKnownObjectMode.Singleton);
                // Going through a proxy rather than constructing ParamsData directly makes
                // GameData talk to the same hosted instance that other clients of this port reach.
                paramsData = (ParamsData)Activator.GetObject(typeof(ParamsData), "ipc://" + port + "/ParamsData.rem");

                // All seven ParamsData events are wired here; each handler below only re-raises on
                // the matching GameData event.
                paramsData.PositionFinished += new EventHandler(paramsData_PositionFinished);
                paramsData.StatsFinished += new EventHandler(paramsData_StatsFinished);
                paramsData.ColorFinished += new EventHandler(paramsData_ColorFinished);
                paramsData.ParametersChanged += new EventHandler(paramsData_ParametersChanged);
                paramsData.ExitDemand += new EventHandler(paramsData_ExitDemand);
                paramsData.ScreenshotDemand += new EventHandler(paramsData_ScreenshotDemand);
                paramsData.Pause += new EventHandler(paramsData_Pause);
                // GetObject only builds a proxy; nothing is contacted until the next line.
                statsData = (StatsData)Activator.GetObject(typeof(StatsData), "ipc://GarvoRioManager/StatsData.rem");
                // First real call to the peer. It fails if nothing listens on the fixed port, and
                // it is the only way the peer learns the random pipe name.
                statsData.GamePort = port;
            }
            catch (RemotingException re)
            {
                // Rewraps with a fixed message and keeps the original as InnerException; the
                // object is unusable after this, since the constructor does not complete.
                throw new RemotingException("GarvoRio Remoting", re);
            }
        }

        /// <summary>
        /// Unregisters the channel registered in the constructor, so this port stops serving
        /// ParamsData.
        /// </summary>
        public void Release()
        {
            ChannelServices.UnregisterChannel(ipc);
        }

        /// <summary>
        /// Each forwarder runs inside the remote call that raised the ParamsData event, so GameData
        /// subscribers run on whichever thread served that call.
        /// </summary>
        void paramsData_ScreenshotDemand(object sender, EventArgs e)
        {
            if (ScreenshotDemand != null)
                ScreenshotDemand(sender, e);
        }

        /// <summary>
        /// Unlike the other forwarders, this one replaces the incoming args with EventArgs.Empty.
        /// </summary>
        void paramsData_Pause(object sender, EventArgs e)
        {
            if (Pause != null)
                Pause(sender, EventArgs.Empty);
        }

        void paramsData_ExitDemand(object sender, EventArgs e)
        {
            if (ExitDemand != null)
                ExitDemand(sender, e);
        }

        void paramsData_ParametersChanged(object sender, EventArgs e)
        {
            if (ParametersChanged != null)
                ParametersChanged(sender, e);
        }

        
        #region Positioning Events

        /// <summary>
        /// Raised when ParamsData.PositionFinished fires; the outgoing Raise methods below go to
        /// StatsData instead, so the two directions use different objects.
        /// </summary>
        public event EventHandler PositionAccepted;
        /// <summary>
        /// Any other exception type is not caught and propagates to the caller; the same pattern
        /// repeats in every Raise method below.
        /// </summary>
        public void RaisePositionAccepted()
        {
            try
            {
                statsData.RaisePositionAccepted();
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }

        void paramsData_PositionFinished(object sender, EventArgs e)
        {
            if (PositionAccepted != null)
                PositionAccepted(sender, e);
        }

        public void RaisePositionAcceptRequest()
        {
            try
            {
                statsData.RaisePositionAcceptRequest();
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }

        #endregion Positioning Events

        #region Stats Events

        /// <summary>
        /// Raised when ParamsData.StatsFinished fires.
        /// </summary>
        public event EventHandler StatsAccepted;
        public void RaiseStatsAccepted()
        {
            try
            {
                statsData.RaiseStatsAccepted();
                
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }

        void paramsData_StatsFinished(object sender, EventArgs e)
        {
            if (StatsAccepted != null)
                StatsAccepted(sender, e);
        }

        public void RaiseStatsAcceptRequest()
        {
            try
            {
                statsData.RaiseStatsAcceptRequest();
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }
        #endregion Stats Events

        #region Color Events
        /// <summary>
        /// Raised when ParamsData.ColorFinished fires.
        /// </summary>
        public event EventHandler ColorAccepted;
        public void RaiseColorAccepted()
        {
            try
            {
                statsData.RaiseColorAccepted();

            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }

        void paramsData_ColorFinished(object sender, EventArgs e)
        {
            if (ColorAccepted != null)
                ColorAccepted(sender, e);
        }

        public void RaiseColorAcceptRequest()
        {
            try
            {
                statsData.RaiseColorAcceptRequest();
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }

        /// <summary>
        /// These color properties have no try/catch, so a RemotingException reaches the caller
        /// instead of ExceptionOccurred.
        /// </summary>
        public bool IsColorSet
        {
            get { return statsData.IsColorSet; }
            set { statsData.IsColorSet = value; }
        }

        /// <summary>
        /// Each component is a separate remote round trip; setting red, green and blue takes three
        /// independent calls, and the peer can read between them.
        /// </summary>
        public float ColorRed
        {
            get { return statsData.ColorRed; }
            set { statsData.ColorRed = value; }
        }
        public float ColorGreen
        {
            get { return statsData.ColorGreen; }
            set { statsData.ColorGreen = value; }
        }
        public float ColorBlue
        {
            get { return statsData.ColorBlue; }
            set { statsData.ColorBlue = value; }
        }
        #endregion Color Events

        #region Backgrounds
        /// <summary>
        /// Also unguarded: remoting failures propagate.
        /// </summary>
        public string BackgroundTexturePath
        {
            get { return statsData.BackgroundTexturePath; }
            set { statsData.BackgroundTexturePath = value; }
        }
        #endregion

        #region Server Translations

        /// <summary>
        /// Returns null when the call fails, after ExceptionOccurred is raised, so callers must
        /// handle a null text.
        /// </summary>
        public string GetText(int id)
        {
            try
            {
                return statsData.GetText(id);
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
            return null;
        }
        #endregion Server Translations
        #region Properties

        /// <summary>
        /// These settings are read from the hosted ParamsData through its proxy, one channel call
        /// per read, with no try/catch.
        /// </summary>
        public int MotionMode
        {
            get { return paramsData.MotionMode; }
        }
        public int PositioningTime
        {
            get { return paramsData.PositioningTime; }
        }
        public int StatsTime
        {
            get { return paramsData.StatsTime; }
        }

        public int Monitor
        {
            get { return paramsData.Monitor; }
        }

        public string MonitorName
        {
            get { return paramsData.MonitorName; }
        }

        public int WebCam
        {
            get { return paramsData.WebCam; }
        }

        public int MonitorWidth
        {
            get { return paramsData.MonitorWidth; }
        }
        public int MonitorHeight
        {
            get { return paramsData.MonitorHeight; }
        }
        public int WebCamWidth
        {
            get { return paramsData.WebCamWidth; }
        }
        public int WebCamHeight
        {
            get { return paramsData.WebCamHeight; }
        }
        public string FirstName
        {
            get { return paramsData.FirstName; }
        }
        public string LastName
        {
            get { return paramsData.LastName; }
        }
        public string AvatarPath
        {
            get { return paramsData.AvatarPath; }
        }
        public string SN
        {
            get { return paramsData.SN; }
        }

        public GraphicsDetails GraphicsDetails
        {
            get { return paramsData.GraphicsDetails; }
        }

        public bool MusicEnable
        {
            get { return paramsData.MusicEnable; }
        }
        public int DetectShower
        {
            get { return paramsData.DetectShower; }
        }
        public int Level
        {
            get { return paramsData.Level; }
        }
        public bool IsDemo
        {
            get { return paramsData.IsDemo; }
        }
        public bool EnforceColor
        {
            get { return paramsData.EnforceColor; }
        }
        /// <summary>
        /// Maps onto StatsData.Result. The getter returns null on a remoting failure.
        /// </summary>
        public string Results
        {
            get {
                try
                {
                    return statsData.Result;
                }
                catch (RemotingException re)
                {
                    if (ExceptionOccurred != null)
                        ExceptionOccurred(re, EventArgs.Empty);
                }
                return null;
            }
            set
            {
                try
                {
                    statsData.Result = value;
                }
                catch (RemotingException re)
                {
                    if (ExceptionOccurred != null)
                        ExceptionOccurred(re, EventArgs.Empty);
                }
            }
        }
        public string Parameters
        {
            get { return paramsData.Parameters; }
        }

        #endregion
        #region Remoting Events
        public event EventHandler ParametersChanged;
        public event EventHandler ExitDemand;
        public event EventHandler ScreenshotDemand;
        #endregion
        #region Screenshot

        /// <summary>
        /// On a remoting failure, the getter returns string.Empty rather than the null used by
        /// Results and GetText.
        /// </summary>
        public string ScreenshotPath
        {
            get
            {
                try
                {
                    return statsData.ScreenshotPath;
                }
                catch (RemotingException re)
                {
                    if (ExceptionOccurred != null)
                        ExceptionOccurred(re, EventArgs.Empty);
                }
                return string.Empty;
            }
            set
            {
                try
                {
                    statsData.ScreenshotPath = value;
                }
                catch (RemotingException re)
                {
                    if (ExceptionOccurred != null)
                        ExceptionOccurred(re, EventArgs.Empty);
                }
            }
        }

        #endregion Screenshot
        
        /// <summary>
        /// Read from ParamsData, unguarded like the other settings.
        /// </summary>
        public bool Fullscreen
        {
            get { return paramsData.Fullscreen; }
        }

        #region Balanceboard
        /// <summary>
        /// Both balance board notifications go to StatsData and report failures through
        /// ExceptionOccurred.
        /// </summary>
        public void RaiseBalanceBoardPressRequest()
        {
            try
            {
                statsData.RaiseBalanceBoardPressRequest();
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }
        public void RaiseBalanceBoardPressed()
        {
            try
            {
                statsData.RaiseBalanceBoardPressed();
            }
            catch (RemotingException re)
            {
                if (ExceptionOccurred != null)
                    ExceptionOccurred(re, EventArgs.Empty);
            }
        }
        #endregion
    }
}
