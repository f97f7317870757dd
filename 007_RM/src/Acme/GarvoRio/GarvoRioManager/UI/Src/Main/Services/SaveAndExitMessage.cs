namespace Acme.GarvoRio.GarvoRioManager.UI.Src.Main.Services
{
    /// <summary>
    /// Sent by the template selector when the therapist saves the chosen template and leaves; the
    /// trainings page handles it.
    /// </summary>
    public class SaveAndExitMessage
    {
    }
}
