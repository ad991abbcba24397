/*
 * Drives the game through Gra to test the gift and bonus round, both ad operators and the share
 * buttons. Each test builds a game from Gra.Postep(...) and feeds it commands: taps on named
 * objects or screen points, waits in simulated seconds, and the escape key. It then checks the log
 * that Run returns, together with state on the GameArchitecture and GameController singletons,
 * reached through A and G. Where normal play would take too long, a test sets controller fields
 * directly or calls game methods through Wywolaj.
 */
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class BonusTests
    {
        /// <summary>
        /// These are read at each use, so a test always gets the instance that exists at that
        /// moment.
        /// </summary>
        static GameArchitecture A => GameArchitecture.ins;
        static GameController G => GameController.ins;

        /// <summary>
        /// Builds a tap on the correct spot of bonus image zestaw by adding its stored offset to
        /// (540, 960), half of the stub's 1080×1920 screen; an offset of (100, -50) gives "tap
        /// 640.0 910.0".
        /// </summary>
        static string Krok(int zestaw)
        {
            Vector2 v = Levels.ins.wektoryOdpBonus[zestaw];
            return string.Format(CultureInfo.InvariantCulture, "tap {0:F1} {1:F1}", 540 + v.x, 960 + v.y);
        }

        [Fact]
        public void GiftRangesFollowTheBonusLevelsAndFlags()
        {
            using var gra = new Gra(Gra.Postep(0));
            gra.Run("tap tekstNowaGra", "wait 0.2");
            Assert.True(G.bonusReklZalad);
            // Hides the panel, sets the active level (poziomy is zero-based, hence poziom - 1) and
            // reruns the check, so activeSelf shows only this call's decision.
            bool Prezent(int poziom)
            {
                A.panelPrezent.SetActive(false);
                G.aktywnyPoziom = LevelsManager.ins.poziomy[poziom - 1];
                G.SprawdzCzyWyswPrezent();
                return A.panelPrezent.activeSelf;
            }
            Assert.False(Prezent(16));
            Assert.True(Prezent(17));
            Assert.True(Prezent(36));
            G.prezent1wysw = true;
            Assert.False(Prezent(20));
            Assert.True(Prezent(37));
            Assert.True(Prezent(100));
            G.prezent5wysw = true;
            Assert.False(Prezent(82));
            Assert.True(Prezent(81));
            // Level 81 still depends on a loaded rewarded ad and on bonusNr: a missing ad or
            // bonusNr 5 keeps the gift closed.
            G.bonusReklZalad = false;
            Assert.False(Prezent(81));
            G.bonusReklZalad = true;
            G.bonusNr = 5;
            Assert.False(Prezent(81));
        }

        [Fact]
        public void WinningLevel17OpensTheGift_TheRewardedAdStartsTheBonusRound_FindsScoreTwentyEach()
        {
            using var gra = new Gra(Gra.Postep(16));
            gra.Run("tap tekstNowaGra", "tap poziom017");
                        string win = gra.Wygraj(17);
            Assert.Contains("AdMob banner: hidden", win);
            Assert.True(A.panelPrezent.activeSelf);

            // The gift opens the bonus panel, and the ad's reward arrives 0.1 s after it is shown:
            // ustBonus and bonus1wys are stored, the next ad starts loading, and the first card
            // appears while the countdown stays hidden.
            gra.Run("tap panelPrezent");
            Assert.True(A.panelBonus.activeSelf);
            Assert.Contains("AdMob rewarded ad: shown", gra.Run("tap btnZobaczReklame"));
            string reward = gra.Run("wait 0.1");
            Assert.Contains("PlayerPrefs: ustBonus = 1", reward);
            Assert.Contains("PlayerPrefs: bonus1wys = 1", reward);
            Assert.Contains("AdMob rewarded ad: loading", reward);
            Assert.Equal(1, G.bonusNr);
            Assert.True(PanelBonus.ins.kartaBonusu[0].activeSelf);
            Assert.False(A.tekstBonusOdliczanie.gameObject.activeSelf);

            // After the 2.1 s intro the cover is gone and the count starts at 5, then drops by one
            // each second with clipTikTak.
            gra.Run("wait 2.1");
            Assert.False(A.panelZakrycie.activeSelf);
            Assert.Equal("5", A.tekstBonusOdliczanie.text);
            Assert.Contains("play clipTikTak", gra.Run("wait 1"));
            Assert.Equal("4", A.tekstBonusOdliczanie.text);
            Assert.Contains("play clipSygnal1", gra.Run(Krok(0)));
            // A miss tapped right after a find plays no clipNo.
            Assert.DoesNotContain("clipNo", gra.Run("tap 100 700"));
            gra.Run("wait 1.1");
            // About a second after the find, slot 0 gets a thumb up; a second later the next
            // image, obrazyBonus[1], is on screen.
            Assert.Same(PanelBonus.ins.spriteKciukGora, A.pytajniki[0].sprite);
            gra.Run("wait 1");
            Assert.Same(Levels.ins.obrazyBonus[1], PanelBonus.ins.obrazGdzieKrok.texture);

            // A miss on the second image plays clipNo and leaves a PodpOdpZla under the bonus
            // graphic, then clipKreda plays and slot 1 gets a thumb down.
            string wrong = gra.Run("tap 100 700");
            Assert.Contains("play clipNo", wrong);
            Assert.NotNull(A.panelBonusGrafika.GetComponentInChildren<PodpOdpZla>());
            Assert.Contains("play clipKreda", gra.Run("wait 1.1"));
            gra.Run("wait 1.1");
            Assert.Same(PanelBonus.ins.spriteKciukDol, A.pytajniki[1].sprite);

            gra.Run("wait 2");
            Assert.Equal("4", A.tekstBonusOdliczanie.text);
            gra.Run("tap btnPauzaBonus");
            Assert.True(A.panelPauza.activeSelf);
            gra.Run("wait 3");
            // czasPozostaly is read while paused, and after btnWznow the count on screen must
            // equal it.
            Assert.Equal(3, PanelBonus.ins.czasPozostaly);
            gra.Run("tap btnWznow");
            Assert.Equal("3", A.tekstBonusOdliczanie.text);
            // When the count runs out, clipBudzik plays, and after the pause that follows slot 2
            // also gets a thumb down.
            Assert.Contains("play clipBudzik", gra.Run("wait 3.1"));
            gra.Run("wait 2.2");
            Assert.Same(PanelBonus.ins.spriteKciukDol, A.pytajniki[2].sprite);

            // Polls in 0.1 s steps, at most 100 of them (10 simulated seconds), until the
            // countdown is visible and shows 1, so that the next find lands in the last second.
            for (int i = 0; i < 100 && !(A.tekstBonusOdliczanie.gameObject.activeSelf && A.tekstBonusOdliczanie.text == "1"); i++) gra.Run("wait 0.1");
            gra.Run(Krok(3), "wait 2.1");
            Assert.Same(PanelBonus.ins.spriteKciukGora, A.pytajniki[3].sprite);
            Assert.Same(PanelBonus.ins.spritePytajnik, A.pytajniki[4].sprite);

            gra.Run("wait 8");
            Assert.True(PanelBonus.ins.panelKoniec.activeSelf);
            gra.Run("wait 1.6");
            // Slots 0 and 3 are finds out of five, so the result is 2 / 5 = 40%; after that the
            // bonus and gift panels close.
            Assert.Equal("40%", PanelBonus.ins.tekstProcenty.text);
            gra.Run("wait 1.5");
            Assert.False(A.panelBonus.activeSelf);
            Assert.False(A.panelPrezent.activeSelf);
            Assert.True(G.prezent1wysw);
        }

        [Fact]
        public void BonusRoundWithNoFindShowsZeroPercentInRedWithLaughter()
        {
            // The extra text stores ustBonus = 2, so the next reward is bonus 3 and writes
            // bonus3wys; opening panelBonus directly skips the gift.
            using var gra = new Gra(Gra.Postep(0, "ustBonus = 2\n"));
            gra.Run("wait 0.2");
            A.panelBonus.SetActive(true);
            gra.Run("tap btnZobaczReklame", "wait 0.1");
            Assert.Equal(3, G.bonusNr);
            Assert.Contains("PlayerPrefs: bonus3wys = 1", gra.Output);
            string rest = gra.Run("wait 50");
            Assert.Contains("play clipSmiech", rest);
            Assert.Equal("0%", PanelBonus.ins.tekstProcenty.text);
            // Color has no == here, so only the green channel is compared: 0 for red against 1 for
            // the default white.
            Assert.Equal(Color.red.g, PanelBonus.ins.tekstProcenty.color.g);
            Assert.False(A.panelBonus.activeSelf);
        }

        [Fact]
        public void AdMobBannerShowsDuringALevelOnly_InterstitialLoadsAtLevelOneAndShowsEveryThirdLevel()
        {
            using var gra = new Gra(Gra.Postep(0));
            Assert.Contains("AdMob banner: hidden", gra.Output);
            Assert.Contains("AdMob banner: shown", gra.Run("tap tekstNowaGra", "tap poziom001"));
            // Winning level 1 loads an interstitial but does not show it.
            gra.Run(Gra.Trafienia(1));
            string win = gra.Run("wait 4");
            Assert.Contains("AdMob banner: hidden", win);
            Assert.Contains("AdMob interstitial: loading", win);
            Assert.DoesNotContain("interstitial: shown", win);

            string next = gra.Run("tap btnDalej");
            Assert.Contains("AdMob banner: shown", next);
            Assert.Contains("AdMob banner: hidden", gra.Run("key escape"));
            gra.Run("tap poziom002");
                        Assert.DoesNotContain("interstitial: shown", gra.Wygraj(2));
            gra.Run("tap btnPoziomy", "tap poziom003");
                        Assert.Contains("AdMob interstitial: shown", gra.Wygraj(3));

            // Sets the active level, calls ZarzadzajReklamaPelnoekranowa directly and returns what
            // is printed within 0.1 s. Together with level 3 above, the ad is shown at 3, 6 and 9
            // and loaded anew at 4 and 7.
            string Pelnoekranowa(int poziom) => gra.Wywolaj(() =>
            {
                G.aktywnyPoziom = LevelsManager.ins.poziomy[poziom - 1];
                ManagerReklamy.ins.ZarzadzajReklamaPelnoekranowa();
                gra.Run("wait 0.1");
            });
            Assert.Contains("interstitial: loading", Pelnoekranowa(4));
            Assert.DoesNotContain("interstitial: shown", Pelnoekranowa(5));
            Assert.Contains("interstitial: shown", Pelnoekranowa(6));
            Assert.Contains("interstitial: loading", Pelnoekranowa(7));
            Assert.Contains("interstitial: shown", Pelnoekranowa(9));

            // A failed rewarded load starts no new load at once; one follows within 30 simulated
            // seconds.
            Assert.DoesNotContain("rewarded ad: loading", gra.Wywolaj(() => AdMobManagaer.ins.HandleOnAdFailedToLoad(null, new GoogleMobileAds.Api.AdFailedToLoadEventArgs())));
            Assert.Contains("rewarded ad: loading", gra.Run("wait 30"));
        }

        [Fact]
        public void UnityAdsOperatorMovesTheRectsShowsBannerAndInterstitial_OnlyAFinishedRewardedAdRewards()
        {
            using var gra = new Gra(Gra.Postep(2), "unityAds");
            Assert.Contains("Unity Ads: Monetization initialised in test mode", gra.Output);
            Assert.Contains("Unity Ads: Advertisement initialised in test mode", gra.Output);
            Assert.DoesNotContain("AdMob", gra.Output);
            Assert.Equal(new Vector2(0.5f, 0), A.transformReklamy.anchorMin);
            Assert.Equal(0, A.transformReklamy.offsetMin.y);
            Assert.Equal(150, A.transformReklamy.offsetMax.y);
            Assert.Equal(new Vector2(0.5f, 1), A.transformElementowGry.anchorMax);
            Assert.Equal(0, A.transformElementowGry.offsetMax.y);
            // The ad rect takes the bottom 150 units and the game elements take the rest:
            // offsetMin.y = -(1920 - 150) = -1770 from the top anchor.
            Assert.Equal(-1770, A.transformElementowGry.offsetMin.y);

            gra.Run("wait 0.1");
            Assert.True(G.bonusReklZalad);
            Assert.Contains("Unity Ads banner: shown (malyBaner)", gra.Run("tap tekstNowaGra", "tap poziom003", "wait 0.1"));
                        string win = gra.Wygraj(3);
            Assert.Contains("Unity Ads banner: hidden", win);
            Assert.Contains("Unity Ads: video shown", win);

            A.panelBonus.SetActive(true);
            string reward = gra.Run("tap btnZobaczReklame", "wait 0.1");
            Assert.Contains("Unity Ads: rewardedVideo shown", reward);
            Assert.Contains("Unity Ads: rewardedVideo finished", reward);
            Assert.Equal(1, G.bonusNr);

            // The private result handler is called through reflection with Skipped, and the bonus
            // must not advance.
            MethodInfo rezultat = typeof(UnityAdsManager).GetMethod("RezultatWyswietlaniaReklamy", BindingFlags.Instance | BindingFlags.NonPublic);
            rezultat.Invoke(UnityAdsManager.ins, new object[] { UnityEngine.Monetization.ShowResult.Skipped });
            Assert.Equal(1, G.bonusNr);
        }

        [Fact]
        public void ShareButtonsPrintTheShareSheetInTheCurrentLanguage_ASecondTapWhilePendingOpensNothing()
        {
            using var gra = new Gra(Gra.Postep(1));
            gra.Run("tap btnUstawienia", "tap btnPL", "tap btnZamknijUstawienia");
            string share = gra.Run("tap btnShareGlowny");
            Assert.Contains("share sheet \"Udostępnij grę: Znajdź różnice: nowe zadanie\" (android.intent.action.SEND, text/plain)", share);
            // Line breaks appear in the printed text as a backslash followed by n, hence the
            // doubled backslash in the expected string.
            Assert.Contains("text \"Nowa gra!\\nZnajdź różnice: nowe zadanie\\nPobierz z GooglePlay\\nhttps://play.google.com/store/apps/details?id=", share);
            // A second tap while the first share is pending prints no sheet; the wait lets it end
            // before the next share.
            Assert.DoesNotContain("share sheet", gra.Run("tap btnShareGlowny"));
            gra.Run("wait 1.1");

            gra.Run("tap tekstNowaGra", "tap poziom002");
            gra.Wygraj(2);
            Assert.Contains("share sheet", gra.Run("tap btnShareWygrana"));
            gra.Run("wait 1.1", "tap btnPowtorz");
            // After five taps at one point, each followed by 1.1 s, and one more second,
            // btnSharePrzegrana prints the sheet too.
            for (int i = 0; i < 5; i++) gra.Run("tap 540 1200", "wait 1.1");
            gra.Run("wait 1");
            Assert.Contains("share sheet", gra.Run("tap btnSharePrzegrana"));
        }
    }
}
