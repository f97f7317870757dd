using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RM;
using RM.Common.DotNetCommon;
using RM.Common.DotNetCommon.Collections;
using Sylelor.RuleMaster.RulesCommon;

/// <summary>
/// The game library's side of a game: the columns of its catalogue row (TabSoftwareGames), the order
/// of the library, and its parameters (its Globals of the parameter file), whose stored values the
/// game gets in its Parameters text.
/// </summary>
public partial class RM_Game
{
    private static XDocument currentFileData;
    private XElement catalogueRow;

    /// <summary>The parameter file of the game library (Globals/param), shipped as Data/GameParameters.xml.</summary>
    public static XDocument CurrentFileData
    {
        get
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "GameParameters.xml");
            if (currentFileData == null && File.Exists(shipped))
                currentFileData = XDocument.Load(shipped);
            return currentFileData;
        }
        set { currentFileData = value; }
    }

    /// <summary>The games of the catalogue, in the library's order, hidden ones too.</summary>
    public static List<RM_Game> GetAllGames()
    {
        lock (ReadHelper.Sync)
            return ReadHelper.Load("TabSoftwareGames").Elements("TabSoftwareGames").Select(r => new RM_Game((int)r.Element("IdSoftwareGame"))).ToList();
    }

    private void LoadLibrary(XElement row)
    {
        catalogueRow = row ?? new XElement("TabSoftwareGames");
        XElement globals = CurrentFileData == null ? null : CurrentFileData.Descendants("Globals")
            .FirstOrDefault(g => (int)g.Attribute("idGameGlobal") == idGame);
        if (globals != null)
            XmlData = new XElement(globals);
    }

    private string Column(string name)
    {
        return (string)catalogueRow.Element(name);
    }

    public int gameID { get { return idGame; } }

    public int Gametype { get { return gameType; } }

    public string Description { get { return Column("Description"); } }

    public string vendor { get { return Column("Vendor") ?? ""; } }

    public bool Hide
    {
        get { return Column("Hide") == "True"; }
        set { catalogueRow.SetElementValue("Hide", value.ToString()); }
    }

    public bool Unique { get { return Column("Unique") == "True"; } }

    public bool IsExecutable { get { return Column("IsExecutable") == "True"; } }

    public GamePlatform GamePlatform { get { return (GamePlatform)Enum.Parse(typeof(GamePlatform), Column("GamePlatform") ?? "Kinect"); } }

    /// <summary>The game's program, under RM_Config.GamesFolder.</summary>
    public FilePath FilePath { get { return new FilePath(Path.Combine(RM_Config.GamesFolder, PathForm, executable)); } }

    /// <summary>The catalogue game that starts a game with no program of its own; null for the others.</summary>
    public RM_Game LegacyLauncher { get { return Column("LegacyLauncher") == null ? null : new RM_Game(int.Parse(Column("LegacyLauncher"))); } }

    /// <summary>The number of levels the game offers.</summary>
    public int Levels { get { return int.Parse(Column("Levels") ?? "1"); } }

    /// <summary>The images of the game: its files in the Data/Images folder, or null when it has none.</summary>
    public string FilenameImageGameLogo { get { return Image("Logo"); } }

    public string FilenameImageScreenshot { get { return Image("Screenshot"); } }

    public string FilenameImageGamePic { get { return Image("Pic"); } }

    private string Image(string kind)
    {
        return Column("Image" + kind) == null ? null : Path.Combine(Util.PathlocationDefaultimages, Column("Image" + kind));
    }

    /// <summary>How far from the sensor the patient stands, in centimetres; 0 when it does not matter.</summary>
    public int PositioningGuideLineDistance { get { return int.Parse(Column("PositioningGuideLineDistance") ?? "0"); } }

    public bool isInTraining { get { return RunningTraining != null; } }

    public bool isFromNevergetsDeactivated { get; set; }

    /// <summary>The oarsman's mode: the value of the game's OarsmanMode parameter, stored as soon as it is set.</summary>
    public oarsmanMode OarsmanMode
    {
        get { RM_GameParam param = OarsmanParam(); return param == null ? oarsmanMode.faceOar : (oarsmanMode)param.ParamValue; }
        set { RM_GameParam param = OarsmanParam(); param.nowVal = (long)value; param.Commit(); }
    }

    private RM_GameParam OarsmanParam()
    {
        return Params.FirstOrDefault(p => p.RenderType == (int)ParamRenderType.OarsmanMode);
    }

    /// <summary>The game's parameters, each with its stored value.</summary>
    public List<RM_GameParam> Params
    {
        get { return XmlData.Elements("param").Select(p => RM_GameParam.GetParam((int)p.Attribute("idParam"), this)).ToList(); }
    }

    /// <summary>The text sent to the game as its Parameters: its parameter XML with the stored values.</summary>
    private string ParametersText()
    {
        XElement text = new XElement(XmlData);
        foreach (RM_GameParam param in Params)
        {
            XElement element = text.Elements("param").First(p => (int)p.Attribute("idParam") == param.IdParam);
            element.SetAttributeValue("value", param.ParamValue);
            // An editor's configuration, such as the VMall's store, goes with its value.
            if (param.UICONFIGURATION != null)
            {
                element.Elements("UICONFIGURATION").Remove();
                element.Add(param.UICONFIGURATION);
            }
        }
        return text.ToString();
    }

    /// <summary>Removes the game from the catalogue.</summary>
    public void Remove()
    {
        new Transaction(new DeleteData("TabSoftwareGames", new TransactionCondition("IdSoftwareGame", idGame.ToString())), true);
    }

    /// <summary>Stores whether the game is hidden in the library.</summary>
    public void Save()
    {
        UpdatedFields fields = new UpdatedFields();
        fields.AddField("TabSoftwareGames", "Hide", Hide.ToString());
        new Transaction(new UpdateData("TabSoftwareGames", fields, new TransactionCondition("IdSoftwareGame", idGame.ToString())), true);
    }

    /// <summary>Moves the game offset places in the library's order; false when no game is there.</summary>
    public bool Move(int offset)
    {
        lock (ReadHelper.Sync)
        {
            XElement records = ReadHelper.Load("TabSoftwareGames");
            List<XElement> rows = records.Elements("TabSoftwareGames").ToList();
            int index = rows.FindIndex(r => (int)r.Element("IdSoftwareGame") == idGame);
            if (index < 0 || index + offset < 0 || index + offset >= rows.Count)
                return false;
            XElement other = rows[index + offset];
            rows[index + offset] = rows[index];
            rows[index] = other;
            records.ReplaceNodes(rows.Select(r => new XElement(r)));
            ReadHelper.Save("TabSoftwareGames", records);
            return true;
        }
    }
}

namespace RM
{
    /// <summary>A file of the games folder.</summary>
    public class FilePath
    {
        public FilePath(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; private set; }
    }

    public enum GamePlatform
    {
        Kinect,
        Wii
    }

    public enum oarsmanMode
    {
        faceOar,
        faceTranslations,
        allBonesJoint
    }
}
