/*
 * Checks the menus through the Gra harness: settings switches, default settings, languages, data
 * deletion, the debug panel, the back key, quitting with the rating prompt, and the info panels.
 * Tests compare printed lines such as "PlayerPrefs: key = value", "play clip…" and "vibrate" with
 * scene state read through GameArchitecture.ins. Several tests restart on the same prefs file to
 * check what persisted.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MenuTests
    {
        static GameArchitecture A => GameArchitecture.ins;

        /// <summary>
        /// Counts matches by splitting: "a x a" with part "a" splits into three pieces, giving 2.
        /// </summary>
        static int Count(string text, string part) => text.Split(part).Length - 1;

        [Fact]
        public void SettingsSwitchesSaveAndApply_SfxOffSilencesEveryEffect()
        {
            using var gra = new Gra(Gra.Postep(1));
            gra.Run("tap btnUstawienia");
            // Music off prints a stop, saves 0 and switches the icon to ikonkaOff.
            string off = gra.Run("tap przelacznikMuzyka");
            Assert.Contains("playerMusic: stop", off);
            Assert.Contains("PlayerPrefs: ustMuzyka = 0", off);
            Assert.Same(A.ikonkaOff, A.przelacznikMuzyka.sprite);
            Assert.Contains("playerMusic: play", gra.Run("tap przelacznikMuzyka"));
            Assert.Contains("PlayerPrefs: ustSfx = 0", gra.Run("tap przelacznikSfx"));
            Assert.Contains("PlayerPrefs: ustWibracje = 0", gra.Run("tap przelacznikWibracje"));

            // With sfx and vibration off, a find and a miss make no sound or vibration, yet the
            // miss still costs a life. Fanfare and click called directly print nothing either.
            string level = gra.Run("tap tekstNowaGra", "tap poziom002", Gra.Trafienie(2, 0), "tap 540 1200");
            Assert.DoesNotContain("clipOk", level);
            Assert.DoesNotContain("clipNo", level);
            Assert.DoesNotContain("vibrate", level);
            Assert.Contains("PlayerPrefs: ustZycia = 4", level);
            Assert.DoesNotContain("play", gra.Wywolaj(() => { AudioManager.ins.Fanfary(); AudioManager.ins.Klikniecie(); }));

            // Turning sfx back on plays exactly one click, the switch's own.
            Assert.Equal(1, Count(gra.Run("tap przelacznikSfx"), "play clipClick"));
            Assert.Equal(1, Count(gra.Run("wait 1.1", "tap przelacznikWibracje"), "vibrate"));
            // Music is turned off again so the restart can show that the choice is kept.
            gra.Run("tap przelacznikMuzyka");

            gra.Restart();
            // Only output after the last "scene 1 loaded" belongs to the new start. It must not
            // start music, and all three switch icons come back from the saved values.
            Assert.DoesNotContain("playerMusic: play", gra.Output.Split("scene 1 loaded").Last());
            Assert.Same(A.ikonkaOff, A.przelacznikMuzyka.sprite);
            Assert.Same(A.ikonkaOn, A.przelacznikSfx.sprite);
            Assert.Same(A.ikonkaOn, A.przelacznikWibracje.sprite);
        }

        [Fact]
        public void DefaultsAreWrittenOnlyWhenNoneOfTheFiveKeysExist()
        {
            // Only ustZycia exists, so no default is written: music stays 0 and lives keep the
            // saved 3.
            using var gra = new Gra("ustZycia = 3\n");
            Assert.DoesNotContain("PlayerPrefs: ustMuzyka", gra.Output);
            Assert.Equal(0, GameController.ins.ustMuzyka);
            Assert.Equal(3, GameController.ins.iloscZyc);
        }

        [Fact]
        public void LanguageButtonsChangeLabelsSpritesFontsAndShareText_AndTheCodeIsKeptForTheNextStart()
        {
            using var gra = new Gra(Gra.Postep(0));
            var language = LanguageManger.ins;
            // Russian sets the title, which the pause and Ftd labels copy, along with the fonts,
            // the share sprites and the share title, and it saves RU.
            gra.Run("tap btnUstawienia", "tap btnRU");
            Assert.Equal("НАЙДИ ОТЛИЧИЯ", A.tekstTytulGry.text);
            Assert.Equal(A.tekstTytulGry.text, A.tekstPauza.text);
            Assert.Equal(A.tekstTytulGry.text, A.tekstFtd.text);
            Assert.Same(language.fontTytulRU, A.tekstTytulGry.font);
            Assert.Same(language.fontTekstRU, A.tekstMuzyka.font);
            Assert.Same(language.fontTytulRU, A.tekstBonusLevel.font);
            Assert.All(new[] { A.tekstZobaczReklame, A.tekstGdzieOnJest, A.tekstKrokCzesc, A.tekstKrokZnajdz }, t => Assert.Same(language.fontTekstRU, t.font));
            Assert.Same(language.spriteShareRU, A.btnShareGlowny.GetComponent<UnityEngine.UI.Image>().sprite);
            Assert.Same(language.spriteShareRU, A.btnSharePrzegrana.GetComponent<UnityEngine.UI.Image>().sprite);
            Assert.Contains("Найди", ShareManager.ins.tytulWiadomosci);
            Assert.Contains("ustJezyk = \"RU\"", gra.Prefs);

            // German puts fontTytulEU on the title and the German sprite on the win share button.
            gra.Run("tap btnGER");
            Assert.Equal("Finde den Unterschied", A.tekstTytulGry.text);
            Assert.Same(language.fontTytulEU, A.tekstTytulGry.font);
            Assert.Same(language.spriteShareGER, A.btnShareWygrana.GetComponent<UnityEngine.UI.Image>().sprite);
            gra.Run("tap btnEN");
            Assert.Equal("Share game: Find the difference: new quest", ShareManager.ins.tytulWiadomosci);
            gra.Run("tap btnPL");
            Assert.Equal("Znajdź\nróżnice", A.tekstPauza.text);

            // After the restart, the saved PL applies from the start.
            gra.Restart();
            Assert.Equal("Znajdź\nróżnice", A.tekstTytulGry.text);
            // The label snapshot is taken before and after UstawJezyk("ESP"), a code with no
            // button here, which must change none of them.
            string[] labels = Labels();
            gra.Wywolaj(() => LanguageManger.ins.UstawJezyk("ESP"));
            Assert.Equal(labels, Labels());
        }

        /// <summary>
        /// Reads the text of every public TextMeshProUGUI field of GameArchitecture through
        /// reflection.
        /// </summary>
        static string[] Labels() => typeof(GameArchitecture).GetFields().Where(f => f.FieldType == typeof(TextMeshProUGUI))
            .Select(f => ((TextMeshProUGUI)f.GetValue(A)).text).ToArray();

        [Fact]
        public void HoldingDeleteForThreeSecondsWipesSavedDataAndProgress_AShortHoldDeletesNothing()
        {
            // ustBonus = 2 is seeded so the wipe can be seen resetting bonusNr to 0.
            using var gra = new Gra(Gra.Postep(1, "ustBonus = 2\n"));
            gra.Run("tap tekstNowaGra", "tap btnZamknijPoziomy", "tap btnUstawienia");
            Assert.True(LevelsManager.ins.poziomy[1].przycisk.interactable);

            // A 1 s hold deletes nothing. A 3.5 s hold deletes all keys, vibrates, plays the
            // sound, empties the file, hides the hold slider and uncompletes every level.
            Assert.DoesNotContain("deleted", gra.Run("hold przyciskUsunDane 1"));
            Assert.Contains("1zal = 1", gra.Prefs);

            string wipe = gra.Run("hold przyciskUsunDane 3.5");
            Assert.Contains("PlayerPrefs: all keys deleted", wipe);
            Assert.Contains("vibrate", wipe);
            Assert.Contains("play clipSztumbr", wipe);
            Assert.Equal("", gra.Prefs.Trim());
            Assert.False(A.panelKasowaniaDanych.GetComponentInChildren<UnityEngine.UI.Slider>(true).gameObject.activeSelf);
            Assert.Equal(0, GameController.ins.bonusNr);
            Assert.All(LevelsManager.ins.poziomy, p => Assert.False(p.zaliczony));

            // After the wipe, the list shows only level 1 open and no stars.
            gra.Run("tap btnZamknijUstawienia", "tap tekstNowaGra");
            Assert.True(LevelsManager.ins.poziomy[0].przycisk.interactable);
            Assert.False(LevelsManager.ins.poziomy[1].przycisk.interactable);
            Assert.False(LevelsManager.ins.poziomy[0].gwiazdki.gameObject.activeSelf);
        }

        [Fact]
        public void DebugPanelDeletesAtOnceAndGivesALifeUpToFive()
        {
            using var gra = new Gra(Gra.Postep(1));
            // One miss leaves four lives. Each btnDodajZycie tap adds one up to five, and an extra
            // tap keeps five.
            gra.Run("tap tekstNowaGra", "tap poziom002", "tap 540 1200", "wait 1.2", "tap btnDebug");
            Assert.True(A.panelDebug.activeSelf);
            Assert.False(A.serce5.GetBool("on"));
            gra.Run("tap btnDodajZycie");
            Assert.True(A.serce5.GetBool("on"));
            Assert.Equal(5, GameController.ins.iloscZyc);
            gra.Run("tap btnDodajZycie");
            Assert.Equal(5, GameController.ins.iloscZyc);

            // The immediate delete needs no hold and wipes the same way, with the sound.
            string wipe = gra.Run("tap btnKasujNatychmiast");
            Assert.Contains("PlayerPrefs: all keys deleted", wipe);
            Assert.Contains("play clipSztumbr", wipe);
            Assert.False(LevelsManager.ins.poziomy[0].zaliczony);
        }

        [Fact]
        public void BackKeyClosesTheFirstOpenPanelInTheCodesOrder()
        {
            using var gra = new Gra(Gra.Postep(3));
            // From the main menu, escape opens the quit confirmation, a second escape closes it,
            // and escape also closes settings.
            gra.Run("key escape");
            Assert.True(A.panelPotwierdzenie.activeSelf);
            gra.Run("key escape", "tap btnUstawienia", "key escape");
            Assert.False(A.panelPotwierdzenie.activeSelf);
            Assert.False(A.panelUstawienia.activeSelf);

            // In a paused level, the first escape leaves the pause panel up and the list closed.
            // The next escape closes pause and restarts the timer, and a third one returns to the
            // list.
            gra.Run("tap tekstNowaGra", "tap poziom003", "tap btnPauza", "key escape");
            Assert.False(A.panelPoziomow.activeSelf);
            Assert.True(A.panelPauza.activeSelf);
            gra.Run("key escape");
            Assert.False(A.panelPauza.activeSelf);
            Assert.True(PanelGry.ins.uruchomTimer);
            gra.Run("key escape");
            Assert.False(A.panelGry.activeSelf);
            Assert.True(A.panelPoziomow.activeSelf);

            gra.Run("tap poziom004");
            gra.Run(Gra.Trafienia(4));
            gra.Run("wait 1");
            Assert.True(Odtwarzacz.ins.odtwarzacz.isPlaying);
            // Escape during the level 4 film ends on the win panel, not the list.
            gra.Run("key escape");
            Assert.True(A.panelWygrana.activeSelf);
            Assert.False(A.panelPoziomow.activeSelf);

            // With how-to-play opened before credits, escape closes how-to-play first and credits
            // on the next press.
            gra.Run("tap tekstJakGrac", "tap tekstCredits", "key escape");
            Assert.False(A.panelJakGrac.activeSelf);
            Assert.True(A.panelCredits.activeSelf);
            gra.Run("key escape");
            Assert.False(A.panelCredits.activeSelf);
        }

        [Fact]
        public void FactsPanelClosedByBackKeyStartsTheNextLevel()
        {
            using var gra = new Gra(Gra.Postep(1));
            gra.Run("tap tekstNowaGra", "tap poziom002");
            gra.Wygraj(2, "tap btnDalej");
            Assert.True(A.skrytptCzyWieszZe.gameObject.activeSelf);
            // Escape on the fact panel acts like tekstDalej: it closes the panel and opens level 3
            // in the game panel.
            gra.Run("key escape");
            Assert.False(A.skrytptCzyWieszZe.gameObject.activeSelf);
            Assert.Equal(3, GameController.ins.aktywnyPoziom.poziom);
            Assert.True(A.panelGry.activeSelf);
        }

        [Fact]
        public void QuitAsksForARatingWhileOcenaIsOne_RatingChoicesAreSaved_ThenTheGameEnds()
        {
            using (var gra = new Gra(Gra.Postep(0, "ocena = 1\n")))
            {
                // ocena = 1 makes the quit confirmation show the rating panel. "Remind later"
                // quits only after 1.1 s and keeps ocena at 1.
                gra.Run("tap btnWyjdz", "tap btnTak");
                Assert.True(A.panelOceny.activeSelf);
                string later = gra.Run("tap tekstPrzypomij");
                Assert.DoesNotContain("Application.Quit", later);
                Assert.Contains("Application.Quit", gra.Run("wait 1.1"));
                Assert.True(gra.Session.Ended);
                Assert.Contains("ocena = 1", gra.Prefs);
            }
            using (var gra = new Gra(Gra.Postep(0, "ocena = 1\n")))
            {
                gra.Run("tap btnWyjdz", "tap btnTak");
                // Rating now opens the store page and saves ocena 0, and "no thanks" also saves 0.
                string now = gra.Run("tap tekstOcenTeraz");
                Assert.Contains("open URL: https://play.google.com/store/apps/details?id=", now);
                Assert.Contains("PlayerPrefs: ocena = 0", now);
            }
            using (var gra = new Gra(Gra.Postep(0, "ocena = 1\n")))
            {
                gra.Run("tap btnWyjdz", "tap btnTak");
                Assert.Contains("PlayerPrefs: ocena = 0", gra.Run("tap tekstNieDzieki"));
            }
            using (var gra = new Gra(Gra.Postep(1)))
            {
                gra.Run("tap tekstNowaGra", "tap poziom002");
                gra.Wygraj(2, "tap btnPoziomy", "key escape");
                // Postep writes ocena = 0, so quitting goes straight to Application.Quit. Ending
                // the session destroys the banner and the interstitial.
                string quit = gra.Run("tap btnWyjdz", "tap btnTak");
                Assert.Contains("Application.Quit", quit);
                Assert.False(A.panelOceny.activeSelf);
                Assert.True(gra.Session.Ended);
                string end = gra.Wywolaj(gra.Session.End);
                Assert.Contains("AdMob banner: destroyed", end);
                Assert.Contains("AdMob interstitial: destroyed", end);
            }
        }

        [Fact]
        public void RatingPanelShowsOnceAfterWinningAThresholdLevelAndAgainAfterAThresholdLevelIsStarted()
        {
            using var gra = new Gra(Gra.Postep(4, "ocena = 1\n"));
            gra.Run("tap tekstNowaGra", "tap poziom005");
            // Winning level 5 with ocena 1 shows the rating panel. After "remind later", winning
            // level 6 does not, but winning level 5 again does.
            gra.Wygraj(5);
            Assert.True(A.panelOceny.activeSelf);
            gra.Run("tap tekstPrzypomij", "tap btnDalej");
            gra.Wygraj(6);
            Assert.False(A.panelOceny.activeSelf);

            gra.Run("tap btnPoziomy", "tap poziom005");
            gra.Wygraj(5);
            Assert.True(A.panelOceny.activeSelf);
        }

        [Fact]
        public void PrivacyCreditsAndHowToPlay()
        {
            using var gra = new Gra(Gra.Postep(0));
            // The privacy button opens its policy page. Credits and how-to-play each close with
            // their own button, and opening how-to-play hides credits.
            Assert.Contains("open URL: http://privacy.example/privacypolicy/ftd_privacy_policy.html", gra.Run("tap btnPolityka"));
            gra.Run("tap tekstCredits");
            Assert.True(A.panelCredits.activeSelf);
            gra.Run("tap btnZamknijCredits", "tap tekstJakGrac");
            Assert.False(A.panelCredits.activeSelf);
            Assert.True(A.panelJakGrac.activeSelf);
            gra.Run("tap btnZamknijJakGrac");
            Assert.False(A.panelJakGrac.activeSelf);
        }
    }
}
