using System;

/// <summary>
/// Starts the save server stand-in and the game on its map screen, and reads commands from standard
/// input until the game ends.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        try
        {
            SaveServer.Start(OneburgerConfigKeys.SAVE_SERVER_URL, Environment.GetEnvironmentVariable("SAVE_SERVER_DATA"));
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("The save server stand-in did not start: " + e.Message);
        }
        Host.Boot();
        Console.Out.Write(UnityEngine.EngineHost.Show());
        Commands.Run(Console.In, Console.Out);
        SaveServer.Stop();
        return 0;
    }
}
