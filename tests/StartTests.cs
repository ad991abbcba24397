/*
 * Runs the game's startup twice: with no saved preferences it must write the default settings,
 * start music and ads, and show the English main panel, and with saved values present it must keep
 * them rather than overwrite them.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesDefaultsAndShowsTheEnglishMainPanel_ALaterStartKeepsSavedValues()
        {
            using (var gra = new Gra())
            {
                Assert.Contains("loading: 100 %", gra.Output);
                Assert.Contains("scene 1 loaded", gra.Output);
                Assert.Contains("playerMusic: play", gra.Output);
                Assert.Contains("AdMob: SDK initialised", gra.Output);
                // The rewarded-ad message is checked in the output of "wait 1" followed by "show",
                // not in the startup output.
                string shown = gra.Run("wait 1", "show");
                Assert.Contains("AdMob rewarded ad: loaded", shown);
                Assert.Contains("tekstTytulGry \"Find the differences\"", shown);
                Assert.Contains("tekstNowaGra \"Start new game\"", shown);
                Assert.Contains("tekstJakGrac \"How to play\"", shown);
                Assert.DoesNotContain("panelPoziomow", shown);
                Assert.True(GameArchitecture.ins.btnShareGlowny.activeSelf && GameArchitecture.ins.btnShareWygrana.activeSelf && GameArchitecture.ins.btnSharePrzegrana.activeSelf);
                Assert.Same(GameArchitecture.ins.ikonkaOn, GameArchitecture.ins.przelacznikMuzyka.sprite);
                // Each default setting must appear in the saved preferences text after the first
                // start.
                foreach (string line in new[] { "ustMuzyka = 1", "ustSfx = 1", "ustWibracje = 1", "ustZycia = 5", "pokazCzyWiesz = 1", "ustBonus = 0",
                    "bonus1wys = 0", "bonus5wys = 0", "ocena = 1", "ustJezyk = \"EN\"" })
                {
                    Assert.Contains(line, gra.Prefs);
                }
            }

            // Only the language and music are saved here, so ustSfx must not be written, and music
            // must stop because ustMuzyka is 0.
            using (var gra = new Gra("ustJezyk = \"PL\"\nustMuzyka = 0\n"))
            {
                Assert.DoesNotContain("PlayerPrefs: ustSfx", gra.Output);
                Assert.DoesNotContain("playerMusic: play", gra.Output);
                Assert.Contains("playerMusic: stop", gra.Output);
                Assert.Contains("tekstNowaGra \"", gra.Run("show"));
                // With language PL, the title text is Polish and split across two lines.
                Assert.Equal("Znajdź\nróżnice", GameArchitecture.ins.tekstTytulGry.text);
                Assert.Same(GameArchitecture.ins.ikonkaOff, GameArchitecture.ins.przelacznikMuzyka.sprite);
            }
        }
    }
}
