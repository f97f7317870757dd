using System;

namespace RM
{
    public enum ExecCommand
    {
        ExecContinue,
        ExecReturnToHomeControl
    }

    public class ExecArgs : EventArgs
    {
        public ExecArgs(ExecCommand command)
        {
            this.Command = command;
        }

        public ExecCommand Command { get; private set; }
    }

    /// <summary>
    /// The commands a screen gives its host, and the client the manager runs for.
    /// </summary>
    public static class ExecProperties
    {
        public static event EventHandler<ExecArgs> EventExecCommand = delegate { };

        // No key is made for the client: a login created here gets none.
        public static readonly ExecClient Client = new ExecClient();

        public static void RaiseExecCommand(object sender, ExecArgs args)
        {
            EventExecCommand(sender, args);
        }
    }

    public class ExecClient
    {
        public string Key { get; set; }
    }
}
