// The host: a console program standing in for the engine's player. It loads the loader scene and
// the game scene, then reads one command a line from standard input until `quit` or its end.
using System;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefs = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            Session session = Session.Start(args, string.IsNullOrEmpty(prefs) ? "playerprefs.txt" : prefs, Console.Out);
            string line;
            while (!session.Ended && (line = Console.ReadLine()) != null) session.Run(line);
            session.End();
        }
    }
}
