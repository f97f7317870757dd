/*
 * Connects a manager process to a game over .NET IPC remoting. The constructor opens the channel
 * GarvoRioManager, publishes StatsData there as a singleton, takes a proxy to it and subscribes to
 * its events. When StatsData reports GamePortChanged, a second proxy to the game's ParamsData is
 * built and GameIsReady fires. From then on the parameter properties and Raise methods call into
 * the game through that proxy, while events from StatsData are re-raised on this object for the
 * manager's own handlers. Release drops the game proxy until the next GamePortChanged.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using System.Threading;

namespace Ipc
{
    [Serializable]
    public class ManagerData : MarshalByRefObject
    {
        public const int ParametersCount = 16;

        #region RemoteClasses

        /// <summary>
        /// Proxy to the StatsData singleton published by this object's own channel; it is set once
        /// in the constructor and stays for the object's lifetime, and every read-only property
        /// such as Result or ScreenshotPath asks it anew on each access.
        /// </summary>
        StatsData statsData;
        /// <summary>
        /// Proxy to the game's ParamsData; it stays null until the first GamePortChanged and
        /// becomes null again after Release, and any parameter or Raise call made in those periods
        /// throws NullReferenceException.
        /// </summary>
        ParamsData paramsData;

        #endregion

        /// <summary>
        /// Jeste ready do odebrania obiektu kontroli
        /// </summary>
        public event EventHandler GameIsReady;

        /// <summary>
        /// Przesłano screenshot
        /// </summary>
        public event EventHandler ScreenshotArrived;

        /// <summary>
        /// Miejsce przechowywania screenshota
        /// </summary>
        public string ScreenshotPath
        {
            // No value is cached here; each read is a remote call, so the path seen is whatever
            // StatsData holds at that moment.
            get { return statsData.ScreenshotPath; }
        }

        /// <summary>
        /// Przesłano wynik
        /// </summary>
        public event EventHandler ResultArrived;

        /// <summary>
        /// Wynik
        /// </summary>
        public string Result
        {
            get { return statsData.Result; }
        }

        #region Parameters

        /// <summary>
        /// Each getter and setter below is a separate remote call on paramsData, so a set writes
        /// straight into the game's object with no local copy to roll back.
        /// </summary>
        public int MotionMode
        {
            get { return paramsData.MotionMode; }
            set { paramsData.MotionMode = value; }
        }
        public int PositioningTime
        {
            get { return paramsData.PositioningTime; }
            set { paramsData.PositioningTime = value; }
        }
        public int StatsTime
        {
            get { return paramsData.StatsTime; }
            set { paramsData.StatsTime = value; }
        }
        public int Monitor
        {
            get { return paramsData.Monitor; }
            set { paramsData.Monitor = value; }
        }
        public string MonitorName
        {
            get { return paramsData.MonitorName; }
            set { paramsData.MonitorName = value; }
        }
        public int WebCam
        {
            get { return paramsData.WebCam; }
            set { paramsData.WebCam = value; }
        }
        public int MonitorWidth
        {
            get { return paramsData.MonitorWidth; }
            set { paramsData.MonitorWidth = value; }
        }
        public int MonitorHeight
        {
            get { return paramsData.MonitorHeight; }
            set { paramsData.MonitorHeight = value; }
        }
        public int WebCamWidth
        {
            get { return paramsData.WebCamWidth; }
            set { paramsData.WebCamWidth = value; }
        }
        public int WebCamHeight
        {
            get { return paramsData.WebCamHeight; }
            set { paramsData.WebCamHeight = value; }
        }
        public string FirstName
        {
            get { return paramsData.FirstName; }
            set { paramsData.FirstName = value; }
        }
        public string LastName
        {
            get { return paramsData.LastName; }
            set { paramsData.LastName = value; }
        }
        public string AvatarPath
        {
            get { return paramsData.AvatarPath; }
            set { paramsData.AvatarPath = value; }
        }
        public string SN
        {
            get { return paramsData.SN; }
            set { paramsData.SN = value; }
        }
        public string Parameters
        {
            get { return paramsData.Parameters; }
            set { paramsData.Parameters = value; }
        }
        public bool Fullscreen
        {
            get { return paramsData.Fullscreen; }
            set { paramsData.Fullscreen = value; }
        }
        public GraphicsDetails GraphicsDetails
        {
            get { return paramsData.GraphicsDetails; }
            set { paramsData.GraphicsDetails = value; }
        }
        public bool MusicEnable
        {
            get { return paramsData.MusicEnable; }
            set { paramsData.MusicEnable = value; }
        }
        public int DetectShower
        {
            get { return paramsData.DetectShower; }
            set { paramsData.DetectShower = value; }
        }
        public int Level
        {
            get { return paramsData.Level; }
            set { paramsData.Level = value; }
        }
        public bool IsDemo
        {
            get { return paramsData.IsDemo; }
            set { paramsData.IsDemo = value; }
        }
        public bool EnforceColor
        {
            get { return paramsData.EnforceColor; }
            set { paramsData.EnforceColor = value; }
        }
        

        #endregion

        /// <summary>
        /// Akcja - RaiseForcedStop
        /// </summary>
        public void RaiseForcedStop()
        {
            // Forwards to the game's exit demand, so it only has an effect after GameIsReady has
            // fired.
            paramsData.RaiseExitDemand();
        }

        /// <summary>
        /// Akcja - RaiseScreenshotRequest
        /// </summary>
        public void RaiseScreenshotRequest()
        {
            paramsData.RaiseScreenshotDemand();
        }

        /// <summary>
        /// Akcja - RaisePause
        /// </summary>
        public void RaisePause()
        {
            paramsData.RaisePause();
        }

        /// <summary>
        /// Konstruktor, nawiązanie połączenia
        /// </summary>
        public ManagerData()
        {
            try
            {
                #region Channel registration

                // The one channel both serves StatsData, through the server sink, and carries this
                // process's outgoing calls to the game's ParamsData, through the client sink.
                BinaryServerFormatterSinkProvider serverSinkProvider = new BinaryServerFormatterSinkProvider();
                serverSinkProvider.TypeFilterLevel = TypeFilterLevel.Full;
                BinaryClientFormatterSinkProvider clientSinkProvider = new BinaryClientFormatterSinkProvider();
                Hashtable hashtable = new Hashtable();
                // This port name must match the host part of the StatsData URL used below.
                hashtable["portName"] = "GarvoRioManager";
                // Full filtering carries the link's event handlers; only this user's processes may connect.
                hashtable["authorizedGroup"] = WindowsIdentity.GetCurrent().Name;
                // Create and register the server channel that is capable of 
                // returning information about itself to the client.
                IpcChannel channel = new IpcChannel(hashtable, clientSinkProvider, serverSinkProvider);
                // Registration is process-wide, so constructing a second instance in the same
                // process registers the channel again; remoting rejects that, and the caller sees
                // it as the wrapped exception. Passing false requests no channel security.
                ChannelServices.RegisterChannel(channel, false);
                //Remember to register your OWN types before the next step!!!
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(StatsData), "StatsData.rem", WellKnownObjectMode.Singleton);

                #endregion

                #region Links with remoting classes

                // The proxy points at this process's own port, so the manager talks to the same
                // singleton instance any other client reaches at this URL; in Singleton mode that
                // instance is created on the first call.
                statsData = (StatsData)Activator.GetObject(typeof(StatsData), "ipc://GarvoRioManager/StatsData.rem");
                // This subscription is the only path that fills paramsData; the handlers after it
                // simply relay events.
                statsData.GamePortChanged += new EventHandler(statsData_GamePortChanged);
                statsData.PositionAccepted += new EventHandler(statsData_PositionAccepted);
                statsData.PositionAcceptRequest += new EventHandler(statsData_PositionAcceptRequest);
                statsData.StatsAccepted += new EventHandler(statsData_StatsAccepted);
                statsData.StatsAcceptRequest += new EventHandler(statsData_StatsAcceptRequest);
                statsData.ColorAccepted += new EventHandler(statsData_ColorAccepted);
                statsData.ColorAcceptRequest += new EventHandler(statsData_ColorAcceptRequest);
                statsData.ScreenshotArrived += new EventHandler(statsData_ScreenshotArrived);
                statsData.ResultArrived += new EventHandler(statsData_ResultArrived);
                statsData.TextRequest += new EventHandler<TextEventArgs>(statsData_TextRequest);
                statsData.BalanceBoardPressed += new EventHandler(statsData_BalanceBoardPressed);
                statsData.BalanceBoardPressRequest += new EventHandler(statsData_BalanceBoardPressRequest);

                #endregion
            }
            catch (Exception e)
            {
                // Any failure in registration or subscription is wrapped, so callers must read
                // InnerException for the remoting cause.
                throw new Exception("GarvoRio Remoting", e);
            }
        }

        /// <summary>
        /// Like the other relays below, this keeps the original sender and args and does nothing
        /// when no handler is attached.
        /// </summary>
        void statsData_ResultArrived(object sender, EventArgs e)
        {
            if (ResultArrived != null)
                ResultArrived(sender, e);
        }

        void statsData_ScreenshotArrived(object sender, EventArgs e)
        {
            if (ScreenshotArrived != null)
                ScreenshotArrived(sender, e);
        }

        /// <summary>
        /// Nawiązano transmisję pozycjonowania
        /// </summary>
        public event EventHandler PositionAcceptRequest;
        /// <summary>
        /// Potwierdzenie odebrania prośby pozycjonowania
        /// </summary>
        public event EventHandler PositionAccepted;
        /// <summary>
        /// Akcja - RaisePositionFinished
        /// </summary>
        public void RaisePositionAccepted()
        {
            // Confirms to the game that positioning was accepted; needs paramsData to be linked.
            paramsData.RaisePositionFinished();
        }
        void statsData_PositionAcceptRequest(object sender, System.EventArgs e)
        {
            if (PositionAcceptRequest != null)
                PositionAcceptRequest(sender, e);
        }
        void statsData_PositionAccepted(object sender, System.EventArgs e)
        {
            if (PositionAccepted != null)
                PositionAccepted(sender, e);
        }

        /// <summary>
        /// Nawiązano transmisję statystyk
        /// </summary>
        public event EventHandler StatsAcceptRequest;

        /// <summary>
        /// Potwierdzono odebranie prośby statystyki
        /// </summary>
        public event EventHandler StatsAccepted;
        /// <summary>
        /// Akcja - RaiseStatsFinished
        /// </summary>
        public void RaiseStatsAccepted()
        {
            paramsData.RaiseStatsFinished();
        }
        void statsData_StatsAcceptRequest(object sender, System.EventArgs e)
        {
            if (StatsAcceptRequest != null)
                StatsAcceptRequest(sender, e);
        }
        void statsData_StatsAccepted(object sender, System.EventArgs e)
        {
            if (StatsAccepted != null)
                StatsAccepted(sender, e);
        }

        /// <summary>
        /// Nawiązano transmisję kalibracji kamery WWW
        /// </summary>
        public event EventHandler ColorAcceptRequest;

        /// <summary>
        /// Potwierdzono odebranie prośby kalibracji kamery WWW
        /// </summary>
        public event EventHandler ColorAccepted;
        /// <summary>
        /// Akcja - RaiseColorFinished
        /// </summary>
        public void RaiseColorAccepted()
        {
            paramsData.RaiseColorFinished();
        }
        void statsData_ColorAcceptRequest(object sender, System.EventArgs e)
        {
            if (ColorAcceptRequest != null)
                ColorAcceptRequest(sender, e);
        }
        void statsData_ColorAccepted(object sender, System.EventArgs e)
        {
            if (ColorAccepted != null)
                ColorAccepted(sender, e);
        }

        /// <summary>
        /// Runs on the remoting call that raised GamePortChanged, so it can fire more than once and
        /// relinks each time.
        /// </summary>
        void statsData_GamePortChanged(object sender, EventArgs e)
        {
            try
            {
                #region Rebuild links wth remoting classes

                string remHandle = "ipc://" + statsData.GamePort + "/ParamsData.rem";
                paramsData = (ParamsData)Activator.GetObject(typeof(ParamsData), remHandle);

                #endregion
                // GameIsReady fires only after paramsData has been replaced, so its handlers can
                // already use the parameter properties.
                if (GameIsReady != null)
                    GameIsReady(sender, e);
            }
            catch (Exception ex)
            {
                // Errors here, including those thrown by GameIsReady handlers, propagate back to
                // whoever raised GamePortChanged on StatsData.
                throw new Exception("GarvoRio Remoting", ex);
            }
        }

        /// <summary>
        /// Releases game handler
        /// </summary>
        public void Release()
        {
            // Only the game link is dropped; the channel and the StatsData subscriptions stay, so
            // a later GamePortChanged links the game again.
            paramsData = null;
        }

        /// <summary>
        /// Path to the last background texture file
        /// </summary>
        public string BackgroundTexturePath
        {
            get { return statsData.BackgroundTexturePath; }
        }

        /// <summary>
        /// Asks the engine for a text
        /// </summary>
        public event EventHandler<TextEventArgs> TextRequest;

        /// <summary>
        /// The sender is replaced by this object, but e is passed on unchanged, so a handler that
        /// sets Text writes into that same instance.
        /// </summary>
        void statsData_TextRequest(object sender, TextEventArgs e)
        {
            if (TextRequest != null)
                TextRequest(this, e);
        }

        /// <summary>
        /// An event occuring when the manager requests the balance board to be pressed
        /// </summary>
        public event EventHandler BalanceBoardPressRequest;

        /// <summary>
        /// An event occuring when the balance board has been pressed
        /// </summary>
        public event EventHandler BalanceBoardPressed;

        /// <summary>
        /// Both relays for the balance board replace the sender with this object and discard the
        /// incoming args.
        /// </summary>
        void statsData_BalanceBoardPressRequest(object sender, EventArgs e)
        {
            if (BalanceBoardPressRequest != null)
                BalanceBoardPressRequest(this, EventArgs.Empty);
        }

        void statsData_BalanceBoardPressed(object sender, EventArgs e)
        {
            if (BalanceBoardPressed != null)
                BalanceBoardPressed(this, EventArgs.Empty);
        }
    }
}
