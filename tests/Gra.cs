using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the game as the host does, with its own PlayerPrefs file and fresh stand-in state.</summary>
    sealed class Gra : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        readonly string[] args;
        public readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        public Session Session;

        public Gra(string prefs = null, string adOperator = null)
        {
            if (prefs != null) File.WriteAllText(PrefsFile, prefs);
            args = adOperator == null ? new string[0] : new[] { adOperator };
            Session = Session.Start(args, PrefsFile, output);
        }

        /// <summary>Settings of a player who has seen the start (no rating prompt) and completed levels 1..n with 50 points.</summary>
        public static string Postep(int ukonczone, string dodatkowe = "")
        {
            var s = new StringBuilder("ustMuzyka = 1\nustSfx = 1\nustWibracje = 1\nustZycia = 5\npokazCzyWiesz = 1\nocena = 0\nustJezyk = \"EN\"\n");
            for (int i = 1; i <= ukonczone; i++) s.Append(i + "zal = 1\n" + i + "pkt = 50\n");
            return s.Append(dodatkowe).ToString();
        }

        /// <summary>A tap on difference i of a level, on the upper (or lower) picture, off the later markers that cover it.</summary>
        public static string Trafienie(int poziom, int i, bool gorny = true)
        {
            var v = Levels.ins.wektoryOdp[poziom - 1, i];
            float x = v.x, y = v.y;
            for (int d = 0; d < 9 && Enumerable.Range(i + 1, 4 - i).Any(j => Covers(Levels.ins.wektoryOdp[poziom - 1, j], x, y)); d++)
            {
                x = v.x + 44 * (d % 3 - 1);
                y = v.y + 44 * (d / 3 % 3 - 1);
            }
            return string.Format(CultureInfo.InvariantCulture, "tap {0:F1} {1:F1}", 540 + x, (gorny ? 1380 : 580) + y);
        }

        static bool Covers(UnityEngine.Vector2 marker, float x, float y) => Math.Abs(marker.x - x) <= 47 && Math.Abs(marker.y - y) <= 47;

        public static string[] Trafienia(int poziom) => Enumerable.Range(0, 5).Select(i => Trafienie(poziom, i)).ToArray();

        /// <summary>Finds the five differences of the open level, waits 3 s, then runs the commands after.</summary>
        public string Wygraj(int poziom, params string[] potem) => Run(Trafienia(poziom).Append("wait 3").Concat(potem).ToArray());

        /// <summary>What the action printed.</summary>
        public string Wywolaj(Action action)
        {
            int from = output.GetStringBuilder().Length;
            action();
            return output.ToString().Substring(from);
        }

        /// <summary>Quits and starts again with the same PlayerPrefs file.</summary>
        public void Restart()
        {
            Session.End();
            Session = Session.Start(args, PrefsFile, output);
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
            Assert.DoesNotContain("Exception:", Output);
        }
    }
}
