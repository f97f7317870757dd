using System;
using System.Runtime.Remoting;
using System.Threading;
using Ipc;

// Test helper: a game process that holds Ipc.GameData and answers the manager,
// until a real game program can take its place in the link tests.
static class Program
{
    static int Main()
    {
        GameData game;
        try
        {
            game = new GameData();
        }
        catch (RemotingException)
        {
            Console.WriteLine("no manager");
            return 3;
        }
        var exit = new ManualResetEvent(false);
        game.ParametersChanged += (s, e) => game.Results = string.Join("|", game.FirstName, game.LastName,
            game.Level, game.IsDemo, game.Parameters, game.GetText(7));
        game.Pause += (s, e) => game.ScreenshotPath = "paused";
        game.ExitDemand += (s, e) => exit.Set();
        exit.WaitOne();
        game.Release();
        return 0;
    }
}
