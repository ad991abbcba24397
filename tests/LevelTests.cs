/*
 * Drives whole levels through the Gra harness and checks the level list, taps, lives, timer,
 * hints, zoom, pause, films, facts and saved progress. Each test seeds a PlayerPrefs file with
 * Gra.Postep and sends text commands: named taps, coordinate taps, waits, swipes, pinches, drags
 * and keys. After the commands it reads state through the static ins instances. Because those
 * instances are shared, the tests rely on the assembly-wide switch that turns off parallel runs.
 * Disposing Gra ends the session, deletes the prefs file and fails the test if any output
 * contained "Exception:".
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LevelTests
    {
        /// <summary>
        /// Short aliases for the shared ins instances that every test reads after its commands.
        /// </summary>
        static GameArchitecture A => GameArchitecture.ins;
        static GameController G => GameController.ins;

        [Fact]
        public void LevelListShowsAHundredNumberedButtons_FilmsEveryThirdUpTo88_OnlyLevelOneOpen_CarouselWithinZeroToFour()
        {
            using var gra = new Gra(Gra.Postep(0));
            // Postep(0) leaves every level uncompleted, so the "show" dump must contain no stars
            // and only button 1 may be interactable.
            string shown = gra.Run("tap tekstNowaGra", "show");
            LevelButton[] poziomy = LevelsManager.ins.poziomy;
            Assert.Equal(100, poziomy.Length);
            for (int i = 0; i < 100; i++)
            {
                // Film slots are indices 0, 3, ..., 87, which are levels 1, 4, ..., 88. Index 90
                // (level 91) is a multiple of three but already gets the picture icon.
                bool film = i < 90 && i % 3 == 0;
                Assert.Equal((i + 1).ToString("000"), poziomy[i].nrPoziomu.text);
                Assert.Equal(film, poziomy[i].poziomFilmowy);
                Assert.Same(film ? A.ikonkaFilm : A.ikonkaObraz, poziomy[i].ikonkaPrzycisku.sprite);
                Assert.Equal(i == 0, poziomy[i].przycisk.interactable);
            }
            Assert.DoesNotContain("gwiazdki", shown);
            Assert.Equal(0, LevelsManager.ins.ObliczPunkty());

            Animator karuzela = A.animatorKaruzeli;
            // Five taps on next from page 0 end at 4, so the carousel stops at its last page
            // instead of reaching 5.
            gra.Run("tap przyciskNastepny", "tap przyciskNastepny", "tap przyciskNastepny", "tap przyciskNastepny", "tap przyciskNastepny");
            Assert.Equal(4, karuzela.GetInteger("poziom"));
            // Previous brings it to 3. The following 80-pixel swipe is too short to turn a page,
            // so it stays at 3.
            gra.Run("tap przyciskPoprzedni", "swipe 300 1000 380 1000");
            Assert.Equal(3, karuzela.GetInteger("poziom"));
            // Four long rightward swipes from page 3 would reach -1, but the carousel stops at 0.
            gra.Run("swipe 300 1000 800 1000", "swipe 300 1000 800 1000", "swipe 300 1000 800 1000", "swipe 300 1000 800 1000");
            Assert.Equal(0, karuzela.GetInteger("poziom"));
            gra.Run("swipe 900 1000 200 1000");
            Assert.Equal(1, karuzela.GetInteger("poziom"));

            // After panel2 is shown, two calls with -1 must still leave panel1 active, so stepping
            // back past the first panel stays on it.
            LevelsManager.ins.PokazPanel(1);
            Assert.True(A.panel2.aktywny && A.panel2.gameObject.activeSelf);
            Assert.False(A.panel1.aktywny || A.panel1.gameObject.activeSelf);
            LevelsManager.ins.PokazPanel(-1);
            LevelsManager.ins.PokazPanel(-1);
            Assert.True(A.panel1.aktywny);
        }

        [Fact]
        public void PlayingALevel_RightTapsShowBothMarkers_WrongTapsCostALife_AllFiveWinWithStarsAndTheNextLevelOpen()
        {
            using var gra = new Gra(Gra.Postep(1));
            // Level 2 is at index 1, so it is a picture level and its answers are row 1 of
            // wektoryOdp.
            gra.Run("tap tekstNowaGra", "tap poziom002");
            Assert.Equal("002", A.textNrPoziomu.text);
            Assert.Same(A.ikonkaObraz, A.ikonaGranegoPoziomu.sprite);
            // Each picture holds five BtnOdpOk markers at the answer vectors, invisible (alpha 0)
            // until found.
            BtnOdpOk[] gorne = A.panelGorny.GetComponentsInChildren<BtnOdpOk>();
            BtnOdpOk[] dolne = A.panelDolny.GetComponentsInChildren<BtnOdpOk>();
            Assert.Equal(5, gorne.Length);
            Assert.Equal(5, dolne.Length);
            for (int i = 0; i < 5; i++)
            {
                Assert.True((Vector2)gorne[i].transform.localPosition == Levels.ins.wektoryOdp[1, i]);
                Assert.True((Vector2)dolne[i].transform.localPosition == Levels.ins.wektoryOdp[1, i]);
                Assert.Equal(0, gorne[i].ikonka.color.a);
            }
            Assert.True(A.serce5.GetBool("on"));
            Assert.True(PanelGry.ins.uruchomTimer);

            // Trafienie aims at 540 + v.x and 580 + v.y on the lower picture. Finding difference 0
            // there must reveal the upper marker too, disable both buttons and turn on the first
            // tick.
            Assert.Contains("play clipOk", gra.Run(Gra.Trafienie(2, 0, gorny: false)));
            Assert.Equal(1, gorne[0].ikonka.color.a);
            Assert.False(gorne[0].GetComponent<Button>().interactable || dolne[0].GetComponent<Button>().interactable);
            Assert.True(A.odpCheck1.GetBool("ok"));
            // Tapping the already found difference again, now on the upper picture, plays nothing.
            Assert.DoesNotContain("play", gra.Run(Gra.Trafienie(2, 0)));

            // This tap finds no difference: it vibrates, plays the miss clip, saves lives 5 → 4
            // and turns off the fifth heart.
            string wrong = gra.Run("tap 540 1200");
            Assert.Contains("vibrate", wrong);
            Assert.Contains("play clipNo", wrong);
            Assert.Contains("PlayerPrefs: ustZycia = 4", wrong);
            Assert.False(A.serce5.GetBool("on"));
            Assert.Equal(2, A.panelGry.GetComponentsInChildren<PodpOdpZla>().Length);
            // 540 700 lies on the lower picture. While the two miss markers are up, another miss
            // makes no sound and no vibration.
            string ignored = gra.Run("tap 540 700");
            Assert.DoesNotContain("clipNo", ignored);
            Assert.DoesNotContain("vibrate", ignored);
            // After 1.1 s the miss markers are gone, so misses count again.
            gra.Run("wait 1.1");
            Assert.Empty(A.panelGry.GetComponentsInChildren<PodpOdpZla>());

            // Finding the other four costs no lives. The win panel only comes after a further 0.65
            // s.
            gra.Run(Enumerable.Range(1, 4).Select(i => Gra.Trafienie(2, i)).ToArray());
            Assert.Equal(4, G.iloscZyc);
            string win = gra.Run("wait 0.65");
            // 45 = 50 minus 5 for the single miss, since nothing else in this short run takes
            // points.
            Assert.Contains("PlayerPrefs: 2pkt = 45", win);
            Assert.Contains("PlayerPrefs: 2zal = 1", win);
            Assert.True(A.panelWygrana.activeSelf);
            Assert.Equal("stars45", LevelsManager.ins.poziomy[1].gwiazdki.sprite.name);
            Assert.True(LevelsManager.ins.poziomy[2].przycisk.interactable);
            // The percentages appear one at a time, 0.3 s apart: lives, then time, then hints.
            // Four of five lives gives 80%, and no time penalty and no hint give 100% each.
            Assert.False(A.zyciaProcentyTekst.gameObject.activeSelf);
            gra.Run("wait 0.3");
            Assert.True(A.zyciaProcentyTekst.gameObject.activeSelf);
            Assert.False(A.czasProcentyTekst.gameObject.activeSelf);
            gra.Run("wait 0.3");
            Assert.True(A.czasProcentyTekst.gameObject.activeSelf);
            Assert.False(A.podpoweidziProcentyTekst.gameObject.activeSelf);
            gra.Run("wait 0.3");
            Assert.Equal(new[] { "80%", "100%", "100%" }, new[] { A.zyciaProcentyTekst.text, A.czasProcentyTekst.text, A.podpoweidziProcentyTekst.text });
        }

        [Fact]
        public void LivesStayWithinZeroToFive_AtZeroTheLosePanelShows()
        {
            using var gra = new Gra(Gra.Postep(1));
            gra.Run("tap tekstNowaGra", "tap poziom002");
            // Zycie(1) at five lives returns 5, so a life is never added past five.
            Assert.Equal(5, G.Zycie(1));
            // Each miss is followed by 1.1 s so the markers clear and the next miss counts. Five
            // misses take lives 5 → 0.
            for (int i = 0; i < 5; i++) gra.Run("tap 540 1200", "wait 1.1");
            Assert.Equal(0, G.iloscZyc);
            Assert.False(A.serce1.GetBool("on"));
            // The lose panel replaces the game panel 0.6 s after the last life. Zycie(0) at 0
            // stays 0, and the level is never saved as completed.
            gra.Run("wait 0.6");
            Assert.True(A.panelPrzegrana.activeSelf);
            Assert.False(A.panelGry.activeSelf);
            Assert.Equal(0, G.Zycie(0));
            Assert.DoesNotContain("2zal", gra.Prefs);
        }

        [Fact]
        public void TimerTakesFivePointsWithATickAtHalfAMinuteOneAndTwoMinutes_TimeBands_AndTheScoreFloor()
        {
            using var gra = new Gra(Gra.Postep(1));
            // At 29 s nothing has been taken. Crossing 30 s plays the tick and takes 5 points.
            gra.Run("tap tekstNowaGra", "tap poziom002", "wait 29");
            Assert.Equal(0, G.zmniejszeniaPunktow);
            Assert.Contains("play clipTikTak", gra.Run("wait 2"));
            Assert.Equal(5, G.zmniejszeniaPunktow);
            // The total is 10 at 61 s and 15 at 121 s, with the clock at 02:0x. At 181 s it is
            // still 15, so nothing more is taken after two minutes.
            gra.Run("wait 30");
            Assert.Equal(10, G.zmniejszeniaPunktow);
            gra.Run("wait 60");
            Assert.Equal(15, G.zmniejszeniaPunktow);
            Assert.StartsWith("02:0", A.textTimer.text);
            gra.Run("wait 60");
            Assert.Equal(15, G.zmniejszeniaPunktow);
            // Finished after about 182 s, the time share is 40% and the points are 50 − 15 = 35.
            gra.Run(Gra.Trafienia(2));
            gra.Run("wait 1");
            Assert.Equal(40, G.procentCzasu);
            Assert.Equal(35, G.punkty);

            // Each replay restarts the clock. Finishing after 20 s gives 100%, after 45 s 80% and
            // after 75 s 60%.
            foreach (var (seconds, percent) in new[] { (20, 100), (45, 80), (75, 60) })
            {
                gra.Run("tap btnPowtorz", "wait " + seconds);
                gra.Run(Gra.Trafienia(2));
                gra.Run("wait 1");
                Assert.Equal(percent, G.procentCzasu);
            }

            // Four misses at 5 points, three hints at 10 and the 15-point timer total come to 65,
            // more than the 50 start. The points still stop at 5, and three hints leave a hint
            // share of 40%.
            gra.Run("tap btnPowtorz");
            for (int i = 0; i < 4; i++) gra.Run("tap 540 1200", "wait 1.1");
            for (int i = 0; i < 3; i++) gra.Run("tap btnPodpowiedz", "wait 1.6");
            gra.Run("wait 120");
            gra.Run(Gra.Trafienia(2));
            gra.Run("wait 1");
            Assert.Equal(5, G.punkty);
            Assert.Equal(40, G.procentyPodpowiedzi);
        }

        [Fact]
        public void HintPutsAnEyeOnBothPicturesOverADifferenceNotFound_CostsTenPoints_AndWaitsForTheEye()
        {
            using var gra = new Gra(Gra.Postep(1));
            // Difference 0 is found first, so the hint has to choose among differences 1 to 4.
            gra.Run("tap tekstNowaGra", "tap poziom002", Gra.Trafienie(2, 0));
            string hint = gra.Run("tap btnPodpowiedz");
            Assert.Contains("play clipFlet", hint);
            Assert.Equal(10, G.zmniejszeniaPunktow);
            Assert.Equal(1, G.wykorzystanychPodpowiedzi);
            // Each picture gets an okoPodpowiedzi clone, both at the same position, which equals
            // one of the unfound answer vectors.
            Transform oko = A.panelGorny.transform.children.Select(t => t).Single(t => t.gameObject.name == "okoPodpowiedzi(Clone)");
            Transform okoDolne = A.panelDolny.transform.children.Single(t => t.gameObject.name == "okoPodpowiedzi(Clone)");
            Vector2 gdzie = oko.localPosition;
            Assert.Contains(Enumerable.Range(1, 4), i => Levels.ins.wektoryOdp[1, i] == gdzie);
            Assert.True((Vector2)okoDolne.localPosition == gdzie);

            // While the eye is shown, another hint is refused with no sound or cost, and a miss
            // plays no miss clip.
            Assert.DoesNotContain("clipFlet", gra.Run("tap btnPodpowiedz"));
            Assert.Equal(10, G.zmniejszeniaPunktow);
            Assert.DoesNotContain("clipNo", gra.Run("tap 540 1200"));
            gra.Run("wait 1.5");
            // After 1.5 s the eye is destroyed, which makes the UnityEngine.Object truth test
            // false, and taps are accepted again.
            Assert.False(oko.gameObject);
            Assert.True(G.moznaZaznaczac);

            gra.Run(Enumerable.Range(1, 4).Select(i => Gra.Trafienie(2, i)).ToArray());
            // With all five found, a hint does nothing. The level ends at 50 − 10 = 40 points.
            Assert.DoesNotContain("clipFlet", gra.Run("tap btnPodpowiedz", "wait 1"));
            Assert.Equal(40, G.punkty);
        }

        [Fact]
        public void ZoomBySliderAndPinchScalesBothPictures_DragMovesTheLowerWithTheUpper_ANewLevelResetsIt()
        {
            using var gra = new Gra(Gra.Postep(2));
            // The slider sets the same scale on both pictures and shows the label as "x" with one
            // decimal.
            gra.Run("tap tekstNowaGra", "tap poziom002", "slider sliderZoom 2");
            Assert.Equal(2, A.skalaGorna.localScale.x);
            Assert.Equal(2, A.skalaDolna.localScale.y);
            Assert.Equal("x2.0", A.textZoomX.text);
            Assert.True(A.textZoomX.gameObject.activeSelf);
            // A pinch over the upper picture raises the zoom slightly above 2, and the lower
            // picture takes the slider value as its scale.
            gra.Run("pinch 540 1380 200 400");
            Assert.InRange(A.sliderZoom.value, 2.2f, 2.4f);
            Assert.Equal(A.sliderZoom.value, A.skalaDolna.localScale.x);

            // Dragging the upper picture moves the lower one by the same offset. liczBledy stays
            // false for misses until 0.7 s after the drag.
            gra.Run("drag panelGorny 30 40");
            Assert.Equal(30, A.skalaDolna.localPosition.x);
            Assert.Equal(40, A.skalaDolna.localPosition.y);
            Assert.False(G.liczBledy);
            gra.Run("wait 0.7");
            Assert.True(G.liczBledy);

            // Leaving with escape and opening level 3 resets the scale to 1 and hides the zoom
            // label.
            gra.Run("key escape", "tap poziom003");
            Assert.Equal(1, A.skalaGorna.localScale.x);
            Assert.False(A.textZoomX.gameObject.activeSelf);
        }

        [Fact]
        public void PauseStopsTheTimerAndResumesFromTheSameTime_NoPauseDuringAFilm_ALaterLevelStillCountsItsTime()
        {
            using var gra = new Gra(Gra.Postep(3));
            // Paused after 31 s, czasGry does not move for 5 s. After resuming, one second adds
            // about one second.
            gra.Run("tap tekstNowaGra", "tap poziom002", "wait 31", "tap btnPauza");
            Assert.True(A.panelPauza.activeSelf);
            float czas = G.czasGry;
            gra.Run("wait 5");
            Assert.Equal(czas, G.czasGry);
            gra.Run("tap btnWznow", "wait 1");
            Assert.False(A.panelPauza.activeSelf);
            Assert.InRange(G.czasGry, czas + 0.9f, czas + 1.2f);

            // Level 3, opened after the pause and exit, still takes its first 5 points after 31 s.
            gra.Run("key escape", "tap poziom003", "wait 31");
            Assert.Equal(5, G.zmniejszeniaPunktow);

            // Level 4 is a film level (index 3). One second after its five finds the film plays,
            // and the pause button opens nothing.
            gra.Run("key escape", "tap poziom004");
            gra.Run(Gra.Trafienia(4));
            gra.Run("wait 1", "tap btnPauza");
            Assert.False(A.panelPauza.activeSelf);
            Assert.True(Odtwarzacz.ins.odtwarzacz.isPlaying);
        }

        [Fact]
        public void FilmLevelPlaysItsFilmOnceTheFiveAreFound_ItsEndOpensTheWinPanel_ExitDuringTheFilmEndsItTheSameWay()
        {
            using var gra = new Gra(Gra.Postep(3));
            // Opening film level 1 loads film0 paused on frame 0.
            Assert.Contains("video: pause film0 at frame 0", gra.Run("tap tekstNowaGra", "tap poziom001"));
            gra.Run(Gra.Trafienia(1));
            string film = gra.Run("wait 0.6");
            Assert.Contains("video: play film0", film);
            Assert.True(A.panelFilmu.activeSelf);
            // 1.5 s into the film, the lower picture's RawImage is tinted to a red channel near
            // 0.3 while the game panel stays open.
            gra.Run("wait 1.5");
            Assert.InRange(A.panelDolny.GetComponentInChildren<RawImage>().color.r, 0.25f, 0.35f);
            Assert.True(A.panelGry.activeSelf);
            // The film's end opens the win panel and closes the game panel. With no misses, lives
            // read 100%.
            Assert.Contains("video: end of film0", gra.Run("wait 1.5"));
            Assert.True(A.panelWygrana.activeSelf);
            Assert.False(A.panelGry.activeSelf);
            Assert.Equal("100%", A.zyciaProcentyTekst.text);

            // Exiting during the level 4 film stops the player and still ends on the win panel.
            gra.Run("tap btnPoziomy", "tap poziom004");
            gra.Run(Gra.Trafienia(4));
            gra.Run("wait 1", "tap btnWyjdzZgry");
            Assert.True(A.panelWygrana.activeSelf);
            Assert.False(Odtwarzacz.ins.odtwarzacz.isPlaying);

            // Exiting a picture level closes the game panel without any win panel.
            gra.Run("tap btnPoziomy", "tap poziom002", "tap btnWyjdzZgry");
            Assert.False(A.panelGry.activeSelf);
            Assert.False(A.panelWygrana.activeSelf);
        }

        [Fact]
        public void NextLevelShowsTheFactAfterAnEvenLevelInTheCurrentLanguage_OddLevelsGoOnAtOnce()
        {
            using var gra = new Gra(Gra.Postep(1));
            // Polish is chosen first so the fact text can be compared with ciekawostkiPL.
            gra.Run("tap btnUstawienia", "tap btnPL", "tap btnZamknijUstawienia", "tap tekstNowaGra", "tap poziom002");
            // Level 2 is even, so Dalej shows the first Polish fact. tekstDalej then opens level
            // 3.
            gra.Wygraj(2, "tap btnDalej");
            Assert.True(A.skrytptCzyWieszZe.gameObject.activeSelf);
            Assert.Equal(LanguageManger.ins.ciekawostkiPL[0], A.tekstCiekawostki.text);
            gra.Run("tap tekstDalej");
            Assert.Equal(3, G.aktywnyPoziom.poziom);
            Assert.True(A.panelGry.activeSelf);

            // Level 3 is odd, so Dalej goes straight to level 4.
            gra.Wygraj(3, "tap btnDalej");
            Assert.False(A.skrytptCzyWieszZe.gameObject.activeSelf);
            Assert.Equal(4, G.aktywnyPoziom.poziom);
        }

        [Fact]
        public void ReopeningTheLevelListLeavesTheCarouselOnItsFirstPage_ASwipeStillMovesItOnePage()
        {
            using var gra = new Gra(Gra.Postep(0));
            // Closing and reopening the list must start on page 0, and one long swipe still moves
            // exactly one page.
            gra.Run("tap tekstNowaGra", "tap btnZamknijPoziomy", "tap tekstNowaGra");
            Assert.Equal(0, A.animatorKaruzeli.GetInteger("poziom"));
            gra.Run("swipe 900 1000 200 1000");
            Assert.Equal(1, A.animatorKaruzeli.GetInteger("poziom"));
        }

        [Fact]
        public void TheNextLevelStartsWithItsFiveTicksOff_AFindTurnsTheFirstOn()
        {
            using var gra = new Gra(Gra.Postep(2));
            // Level 4, reached through Dalej, starts with all ticks off, and only the first turns
            // on after one find.
            gra.Run("tap tekstNowaGra", "tap poziom003");
            gra.Wygraj(3, "tap btnDalej");
            Assert.Equal(4, G.aktywnyPoziom.poziom);
            Animator[] ticks = { A.odpCheck1, A.odpCheck2, A.odpCheck3, A.odpCheck4, A.odpCheck5 };
            Assert.All(ticks, t => Assert.False(t.GetBool("ok")));
            gra.Run(Gra.Trafienie(4, 0));
            Assert.True(A.odpCheck1.GetBool("ok"));
            Assert.False(A.odpCheck2.GetBool("ok"));
        }

        [Fact]
        public void SavedChoiceNotToShowFactsGoesStraightOn_StartingLevel21MovesTheCarouselOn()
        {
            // The appended pokazCzyWiesz = 0 follows the default 1 that Postep writes, so the
            // later line has to win. Even level 20 then skips the fact, and level 21 moves the
            // carousel to page 1.
            using var gra = new Gra(Gra.Postep(19, "pokazCzyWiesz = 0\n"));
            gra.Run("tap tekstNowaGra", "tap poziom020");
            gra.Wygraj(20, "tap btnDalej");
            Assert.False(A.skrytptCzyWieszZe.gameObject.activeSelf);
            Assert.Equal(21, G.aktywnyPoziom.poziom);
            Assert.Equal(1, A.animatorKaruzeli.GetInteger("poziom"));
        }

        [Fact]
        public void AfterLevel100TheEndPanelPlaysTheFanfareAndCountsTheShareOfPoints_AtLeastTenPercent()
        {
            // With levels 1-99 at 50 each, winning level 100 and tapping Dalej plays the fanfare
            // and opens the end panel. After 4 s it reads 100%.
            using (var gra = new Gra(Gra.Postep(99, "pokazCzyWiesz = 0\n")))
            {
                gra.Run("tap tekstNowaGra", "tap poziom100");
                gra.Wygraj(100);
                Assert.Contains("play clipFanfary", gra.Run("tap btnDalej"));
                Assert.True(A.panelZakoczenie.activeSelf);
                gra.Run("wait 4");
                Assert.Equal("100%", A.tekstProcentGry.text);
            }
            // Only level 1 is done, which gives 50 of the 5000 points held by 100 levels at 50, or
            // 1%. The panel shows the 10% floor instead, and its count starts when it is activated
            // directly.
            using (var gra = new Gra(Gra.Postep(1)))
            {
                gra.Run("tap tekstNowaGra");
                A.panelZakoczenie.SetActive(true);
                gra.Run("wait 2.5");
                Assert.Equal("10%", A.tekstProcentGry.text);
            }
        }

        [Fact]
        public void ProgressPersistsAcrossARestart()
        {
            using var gra = new Gra(Gra.Postep(1));
            gra.Run("tap tekstNowaGra", "tap poziom002");
            // A quick win with no miss saves 50 points. After a restart, level 2 is completed with
            // stars50, level 3 is open, level 4 is locked, and ObliczPunkty sums 50 + 50 = 100.
            gra.Run(Gra.Trafienia(2));
            gra.Run("wait 1");
            gra.Restart();
            gra.Run("tap tekstNowaGra");
            LevelButton[] poziomy = LevelsManager.ins.poziomy;
            Assert.True(poziomy[1].zaliczony);
            Assert.Equal("stars50", poziomy[1].gwiazdki.sprite.name);
            Assert.True(poziomy[2].przycisk.interactable);
            Assert.False(poziomy[3].przycisk.interactable);
            Assert.Equal(100, LevelsManager.ins.ObliczPunkty());
        }
    }
}
