/// <summary>
/// The members of a game that the trainings page shows and the game library's add request reads.
/// </summary>
public partial class RM_Game
{
    public string GameName { get { return Name; } }

    public static string GetDisplayName(string gameName)
    {
        return gameName;
    }
}
