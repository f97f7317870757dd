using System.Xml.Linq;

public partial class RM_Game
{
    /// <summary>The parameter file of the game library (Globals/param); null until one is loaded.</summary>
    public static XDocument CurrentFileData { get; set; }
}
