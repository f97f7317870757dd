namespace RM
{
    public partial class App
    {
        // The manager's stored properties, the games' parameter values among them
        public static ManagerSettings Settings = ManagerSettings.Default;

        // The level chosen for the selected game
        public static RM_EffectiveLevel SelectedEffectiveLevel;

    }

    /// <summary>A level of a game, as the game library offers it.</summary>
    public class RM_EffectiveLevel
    {
        public int Id { get; set; }

        public override string ToString()
        {
            return "Level " + Id;
        }
    }
}
