using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Ipc;
using RM;
using RM.Common.DotNetCommon;
using Sylelor.RuleMaster.DataAccess;
using Sylelor.RuleMaster.RulesCommon;

/// <summary>
/// A game of the catalogue (TabSoftwareGames). Run starts its program and drives it through the one
/// ManagerData of the manager: the parameters go out when the game is ready, its result is kept, and
/// EventGameEnded is raised when its process ends.
/// </summary>
public partial class RM_Game
{
    private static ManagerData manager;
    private static RM_Game running;

    private readonly int idGame;
    private readonly int gameType;
    private readonly string executable;
    private EventHandler gameEnded;

    public RM_Game(int id)
    {
        idGame = id;
        XElement row = ReadHelper.GetRecordsFromTable("TabSoftwareGames", new TransactionCondition("IdSoftwareGame", id.ToString()), 1).Element("TabSoftwareGames");
        if (row != null)
        {
            gameType = (int)row.Element("GameType");
            Name = (string)row.Element("Name");
            PathForm = (string)row.Element("PathForm");
            executable = (string)row.Element("Executable");
        }
        LoadLibrary(row);
    }

    public static RM_Game GetGameByIdV3(int id)
    {
        return new RM_Game(id);
    }

    /// <summary>The link to the games; created with the first game run.</summary>
    public static ManagerData Manager
    {
        get
        {
            if (manager == null)
            {
                manager = new ManagerData();
                manager.GameIsReady += (s, e) => { if (running != null) running.SendParameters(); };
                manager.ResultArrived += (s, e) => { if (running != null) running.Result = (string)s; };
                manager.ResultArrived += (s, e) => { if (running != null) RM_Statistic.RaiseGameResult(running.IdGame, (string)s); };
            }
            return manager;
        }
    }

    public int IdGame { get { return idGame; } }

    public string Name { get; private set; }

    /// <summary>The game's folder under RM_Config.GamesFolder.</summary>
    public string PathForm { get; private set; }

    public int Level { get; set; } = 1;

    /// <summary>The game's parameters, sent to it as its Parameters text.</summary>
    public XElement XmlData { get; set; } = new XElement("Params");

    /// <summary>The result the game reported last.</summary>
    public string Result { get; private set; }

    public RM_Training RunningTraining { get; set; }

    /// <summary>The game's place in its training.</summary>
    public int Order { get { return RunningTraining == null ? 0 : RunningTraining.Games.IndexOf(this); } }

    public event EventHandler EventGameEnded
    {
        add { lock (this) { gameEnded += value; } }
        remove { lock (this) { gameEnded -= value; } }
    }

    public void Run()
    {
        running = this;
        // The link listens before the game starts, so the game finds it.
        _ = Manager;
        Process process = new Process();
        process.StartInfo = new ProcessStartInfo(Path.Combine(RM_Config.GamesFolder, PathForm, executable)) { UseShellExecute = false };
        process.EnableRaisingEvents = true;
        process.Exited += OnProcessExited;
        process.Start();
    }

    private void SendParameters()
    {
        RM_Patient patient = RunningTraining == null ? null : RunningTraining.Parent;
        manager.FirstName = patient == null ? null : patient.NameFirst;
        manager.LastName = patient == null ? null : patient.NameLast;
        manager.Level = Level;
        manager.PositioningTime = RunningTraining == null ? 0 : RunningTraining.PositioningTime;
        // What the settings window keeps for the games.
        GarvoRioSettings settings = GarvoRioSettings.Default;
        manager.GraphicsDetails = (GraphicsDetails)settings.DetailsLevel;
        manager.MusicEnable = settings.MusicOnOff;
        manager.EnforceColor = settings.ColorBlindnessOnOff;
        manager.WebCam = settings.WebcamFront;
        // What the therapist using the manager keeps for the games.
        GarvoRioManager.Model.RM_Doctor.StructSettings doctor = Singleton<Settings>.Instance.User.settings;
        manager.Fullscreen = !doctor.runInWindow;
        manager.Monitor = doctor.externalDisplayIndex;
        manager.MonitorWidth = doctor.externalDisplayWidth;
        manager.MonitorHeight = doctor.externalDisplayHeight;
        manager.WebCamWidth = doctor.webcamPrimaryWidth;
        manager.WebCamHeight = doctor.webcamPrimaryHeight;
        // No serial number is registered with this manager, so every game runs as a demo.
        manager.IsDemo = true;
        // Setting the text last raises ParametersChanged in the game with all the others in place.
        manager.Parameters = ParametersText();
    }

    private void OnProcessExited(object sender, EventArgs e)
    {
        ((Process)sender).Dispose();
        running = null;
        manager.Release();
        if (gameEnded != null)
            gameEnded(this, EventArgs.Empty);
    }

    /// <summary>
    /// Writes the game's row of TabGamesInTraining. The training commits its games in order, so the
    /// first one clears the rows stored before.
    /// </summary>
    public void Commit(int idTraining)
    {
        if (Order == 0)
            new Transaction(new DeleteData("TabGamesInTraining", new TransactionCondition("IdTraining", idTraining.ToString())), true);
        new Transaction(new InsertData("TabGamesInTraining", new XElement("TabGamesInTraining",
            new XElement("IdTraining", idTraining),
            new XElement("IdGame", idGame),
            new XElement("Order", Order),
            new XElement("IdGameType", gameType),
            new XElement("IdColor", 0))), true);
    }
}
