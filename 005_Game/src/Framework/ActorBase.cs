namespace Framework
{
    /// <summary>
    /// An actor of the game, started and stopped with it.
    /// </summary>
    internal class ActorBase
    {
        public virtual void OnStart()
        {
        }

        public virtual void OnStop()
        {
        }
    }
}
