using System;
using System.IO;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the game as the host does, with its own PlayerPrefs file and fresh stand-in state.</summary>
    sealed class Gra : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        public readonly Session Session;

        public Gra(string prefs = null, string adOperator = null)
        {
            if (prefs != null) File.WriteAllText(PrefsFile, prefs);
            Session = Session.Start(adOperator == null ? new string[0] : new[] { adOperator }, PrefsFile, output);
        }

        public string Output => output.ToString();

        /// <summary>Runs the commands; returns what they printed.</summary>
        public string Run(params string[] commands)
        {
            int from = output.GetStringBuilder().Length;
            foreach (string c in commands) Session.Run(c);
            return output.ToString().Substring(from);
        }

        public string Prefs => File.Exists(PrefsFile) ? File.ReadAllText(PrefsFile) : "";

        public void Dispose()
        {
            Session.End();
            File.Delete(PrefsFile);
        }
    }
}
