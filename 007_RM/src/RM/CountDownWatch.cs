namespace RM
{
    /// <summary>
    /// The countdown of the training's time. No time limit is set on a training, so it never runs out.
    /// </summary>
    public class CountDownWatch
    {
        public static readonly CountDownWatch Watch = new CountDownWatch();

        /// <summary>True while the training still has time left.</summary>
        public bool childWatchRunning = true;
    }
}
