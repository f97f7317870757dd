/// <summary>
/// The members of a game that the trainings page shows and the game library's add request reads.
/// </summary>
public partial class RM_Game
{
    public string GameName { get { return Name; } }

    /// <summary>True for a game of the library that is in the selected training.</summary>
    public bool isInTraining;

    /// <summary>True for a game of the training that is in the 7x7+ set.</summary>
    public bool isFromNevergetsDeactivated;

    public static string GetDisplayName(string gameName)
    {
        return gameName;
    }
}
