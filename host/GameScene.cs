// Part of the host (a stand-in for the engine's player): the two scenes built in code as the
// Inspector would have wired them (shared/DESIGN.md, "Scene 1"). Art, sound and film are blank
// named placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Host
{
    /// <summary>Pointer-down, pointer-up, drag and end-drag listeners, as an event trigger set in the Inspector.</summary>
    public class PointerEvents : MonoBehaviour
    {
        /// <summary>
        /// The four events exist as soon as the component is added, so GameScene can attach
        /// listeners straight away and Session's Tap, Hold and Drag can invoke them without a null
        /// check on the event itself.
        /// </summary>
        public UnityEvent onDown = new UnityEvent();
        public UnityEvent onUp = new UnityEvent();
        public UnityEvent onDrag = new UnityEvent();
        public UnityEvent onEndDrag = new UnityEvent();
    }

    /// <summary>
    /// Builds scene 1 in one pass. Scene objects made through Obj are recorded in named, and
    /// generated assets made through Asset are recorded in assets. The closing steps of Build look
    /// both tables up by name to fill the ZoomManager and GameArchitecture fields. Session
    /// registers a new instance for each load of scene 1, so both tables start empty every time.
    /// </summary>
    sealed class GameScene
    {
        /// <summary>
        /// Copied into ManagerReklamy.Operator during Build.
        /// </summary>
        readonly ManagerReklamy.operatorzy adOperator;
        /// <summary>
        /// Maps a name to the first object created under it, because TryAdd keeps that first entry.
        /// Later duplicates, such as the lose panel's btnPowtorz or the nrPoziomu text of every
        /// level after level 1, can be reached only through their own variables. Show, Hide and the
        /// lookups at the end of Build always resolve to the earliest object.
        /// </summary>
        readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
        /// <summary>
        /// Sprites, textures, clips, fonts, videos and prefabs keyed by name, so one name always
        /// yields one shared object. Build's GameArchitecture loop checks this table first.
        /// </summary>
        readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();
        /// <summary>
        /// For each parent, the y that its next child placed without a y will get.
        /// </summary>
        readonly Dictionary<Transform, float> nextY = new Dictionary<Transform, float>();

        public GameScene(ManagerReklamy.operatorzy adOperator) { this.adOperator = adOperator; }

        /// <summary>Scene 0: one object with a Slider and ScenesManager, which loads scene 1.</summary>
        public static void BuildLoader()
        {
            var loader = new GameObject("Loader");
            Slider slider = loader.AddComponent<Slider>();
            // Printed as a whole percentage. Math.Round rounds halves to even, so 0.456 prints 46
            // % and 0.125 prints 12 %.
            slider.onValueChanged.AddListener(v => Engine.Print("loading: " + Math.Round(v * 100) + " %"));
            loader.AddComponent<ScenesManager>();
        }

        // ---------------------------------------------------------------- helpers

        T Asset<T>(string name, Func<T> make) where T : UnityEngine.Object
        {
            // A cached asset is returned as it is, so make runs once per name. Arguments such as
            // Clip's seconds count only on the first request. Asking for an existing name as a
            // different type makes the cast throw InvalidCastException.
            if (!assets.TryGetValue(name, out UnityEngine.Object a)) assets[name] = a = make();
            return (T)a;
        }

        Sprite Sprite(string name) => Asset(name, () => new Sprite(name));
        Texture Texture(string name) => Asset(name, () => new Texture(name));
        AudioClip Clip(string name, float seconds = 1) => Asset(name, () => new AudioClip(name, seconds));

        /// <summary>An object under parent; without a position it goes below the last one placed there.</summary>
        GameObject Obj(string name, GameObject parent = null, float? x = null, float? y = null, float w = 0, float h = 0, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent.transform);
                // Only children placed without a y are stacked. The first one under a parent sits
                // at 800 and each next one 130 lower, so three unplaced texts land at 800, 670 and
                // 540. An explicit y neither uses nor moves this slot.
                if (y == null)
                {
                    nextY.TryGetValue(parent.transform, out float free);
                    y = nextY.ContainsKey(parent.transform) ? free : 800;
                    nextY[parent.transform] = y.Value - 130;
                }
            }
            // With no parent and no y the object sits at 0. x defaults to 0 in every case.
            go.transform.localPosition = new Vector3(x ?? 0, y ?? 0, 0);
            ((RectTransform)go.transform).sizeDelta = new Vector2(w, h);
            go.SetActive(active);
            named.TryAdd(name, go);
            return go;
        }

        T Add<T>(GameObject go) where T : Component, new() => go.AddComponent<T>();

        /// <summary>
        /// Texts get a 0 by 0 rect, so Session.Holds can match them only at their exact centre.
        /// TextBtn widens the texts that are meant to be tapped.
        /// </summary>
        TextMeshProUGUI Text(string name, GameObject parent, float? x = null, float? y = null, bool active = true) =>
            Add<TextMeshProUGUI>(Obj(name, parent, x, y, active: active));

        Button Btn(string name, GameObject parent, UnityAction click, float? x = null, float? y = null, float w = 400, float h = 110)
        {
            Button b = Add<Button>(Obj(name, parent, x, y, w, h));
            // A null click is allowed for buttons whose listener is added later, as with the
            // settings switches, or that get none, as with przyciskBonusGwiazdy.
            if (click != null) b.onClick.AddListener(click);
            return b;
        }

        TextMeshProUGUI TextBtn(string name, GameObject parent, UnityAction click)
        {
            TextMeshProUGUI t = Text(name, parent);
            ((RectTransform)t.transform).sizeDelta = new Vector2(600, 110);
            // The Button sits on the text's own object, so the text itself is what Session taps.
            Add<Button>(t.gameObject).onClick.AddListener(click);
            return t;
        }

        /// <summary>
        /// Both lambdas look the name up when clicked, not when built, so they can name panels
        /// created later in Build, such as panelPoziomow from the main panel. A name that was never
        /// built fails only at click time, with KeyNotFoundException.
        /// </summary>
        UnityAction Show(string name) => () => named[name].SetActive(true);
        UnityAction Hide(string name) => () => named[name].SetActive(false);
        /// <summary>
        /// A panel covers the 1080 by 1920 canvas at its centre and starts hidden unless asked
        /// otherwise. Session.At treats the last active child of Canvas as the top panel. The build
        /// order in Build therefore decides which open panel takes taps, with panelGlowny at the
        /// bottom.
        /// </summary>
        GameObject Panel(string name, GameObject canvas, bool active = false) => Obj(name, canvas, 0, 0, 1080, 1920, active);

        Animator Anim(GameObject go, params (string, float)[] states)
        {
            Animator a = Add<Animator>(go);
            // States are appended in the order given. Anim called with none leaves the list as the
            // new Animator has it.
            a.states.AddRange(states);
            return a;
        }

        // ---------------------------------------------------------------- scene 1

        public void Build()
        {
            // Created first but filled last: its fields are assigned by name once every object and
            // asset below exists.
            var arch = Add<GameArchitecture>(Obj("GameArchitecture"));

            var audio = Add<AudioManager>(Obj("AudioManager"));
            // Each public AudioClip field of AudioManager gets a one-second clip named after the
            // field.
            foreach (var f in typeof(AudioManager).GetFields().Where(f => f.FieldType == typeof(AudioClip))) f.SetValue(audio, Clip(f.Name));
            audio.playerSfx = Add<AudioSource>(Obj("playerSfx", audio.gameObject, 0, 0));
            audio.playerMusic = Add<AudioSource>(Obj("playerMusic", audio.gameObject, 0, 0));
            // The 120 seconds apply only if no asset named muzykaWtle has been created yet;
            // otherwise the cached clip is returned (see Asset).
            audio.playerMusic.clip = Clip("muzykaWtle", 120);

            var language = Add<LanguageManger>(Obj("LanguageManger"));
            // Every TMP_FontAsset field, and on the next line every Sprite field, gets an asset
            // named after the field.
            foreach (var f in typeof(LanguageManger).GetFields().Where(f => f.FieldType == typeof(TMP_FontAsset))) f.SetValue(language, Asset(f.Name, () => new TMP_FontAsset(f.Name)));
            foreach (var f in typeof(LanguageManger).GetFields().Where(f => f.FieldType == typeof(Sprite))) f.SetValue(language, Sprite(f.Name));

            var levels = Add<Levels>(Obj("Levels"));
            // Fill writes into arrays the Levels script already holds, so their lengths come from
            // Levels. Names are numbered from 0, as in obrazBonus0.
            Fill(levels.obrazyBonus, i => Texture("obrazBonus" + i));
            Fill(levels.obrazyGora, i => Texture("obrazGora" + i));
            Fill(levels.obrazyDol, i => Texture("obrazDol" + i));
            Fill(levels.obrazyFilmuGora, i => Texture("obrazFilmuGora" + i));
            Fill(levels.obrazyFilmuDol, i => Texture("obrazFilmuDol" + i));
            // Each film is a 3-second VideoClip, cached under its name like the other assets.
            Fill(levels.filmy, i => Asset("film" + i, () => new VideoClip("film" + i, 3)));

            var zoom = Add<ZoomManager>(Obj("ZoomManager"));
            // Both ad managers are created whichever operator was chosen.
            Add<AdMobManagaer>(Obj("AdMobManagaer"));
            Add<UnityAdsManager>(Obj("UnityAdsManager"));
            var ads = Add<ManagerReklamy>(Obj("ManagerReklamy"));
            ads.Operator = adOperator;
            ads.reklamyKomercyjne = false;
            ads.wyswietlajBaner = ads.wyswietlajReklamePE = ads.wyswietlajFilmZnagroda = true;
            ads.interwalReklamyPE = 3;
            var rating = Add<RatingManager>(Obj("RatingManager"));
            var share = Add<ShareManager>(Obj("ShareManager"));
            var game = Add<GameController>(Obj("GameController"));
            game.pokazShareGlowny = game.pokazShareWygrana = game.pokazSharePrzegrana = true;
            game.liczBledy = true;
            game.poziomWyswOceny = new[] { 5, 15, 30, 50, 80 };

            // Canvas is the root that Session.At searches for by name. Its position of 540,960 is
            // half of its 1080 by 1920 size.
            GameObject canvas = Obj("Canvas", null, 540, 960, 1080, 1920);

            // Main panel
            GameObject main = Panel("panelGlowny", canvas, active: true);
            Text("tekstTytulGry", main);
            TextBtn("tekstNowaGra", main, Show("panelPoziomow"));
            TextBtn("tekstJakGrac", main, Show("panelJakGrac"));
            TextBtn("tekstCredits", main, Show("panelCredits"));
            Btn("btnUstawienia", main, Show("panelUstawienia"));
            // Share buttons also carry an Image on the same object.
            Add<Image>(Btn("btnShareGlowny", main, share.Udostepnij).gameObject);
            Btn("btnWyjdz", main, Show("panelPotwierdzenie"));
            Btn("btnPolityka", main, game.PolitykaPrywatnosci);
            Btn("btnDebug", main, Show("panelDebug"));

            // Level list
            GameObject list = Panel("panelPoziomow", canvas);
            Text("tekstWybierzPoziom", list);
            // The level pages sit under poziomy at 0,0. This object also carries LevelsManager and
            // the Animator that the end of Build assigns to animatorKaruzeli.
            GameObject levelsObject = Obj("poziomy", list, 0, 0);
            var levelsManager = Add<LevelsManager>(levelsObject);
            // The previous and next buttons call ZmienPanel with false and true respectively.
            Button previous = Btn("przyciskPoprzedni", list, () => levelsManager.ZmienPanel(false), -300, -800);
            Text("tekstPoprzedni", previous.gameObject, 0, 0);
            Button next = Btn("przyciskNastepny", list, () => levelsManager.ZmienPanel(true), 300, -800);
            Text("tekstNastepny", next.gameObject, 0, 0);
            Btn("przyciskBonusGwiazdy", list, null, -300, 800);
            Btn("btnZamknijPoziomy", list, Hide("panelPoziomow"), 300, 800);
            // This Animator gets no states, only the integer parameter poziom set to 0.
            Anim(levelsObject).SetInteger("poziom", 0);
            for (int p = 1; p <= 5; p++)
            {
                // Pages are one canvas width apart: page 1 at x 0, page 5 at x 4320.
                var panel = Add<LevelPanel>(Obj("panel" + p, levelsObject, 1080 * (p - 1), 0));
                panel.nrPanelu = p;
                // The first level of page p is 1 + 20(p - 1), so page 3 starts at 41.
                panel.nrPierwszegoPoziomu = 1 + 20 * (p - 1);
                panel.aktywny = p == 1;
                // Button i on page p is level 20(p - 1) + i + 1, so five pages of twenty cover
                // levels 1 to 100.
                for (int i = 0; i < 20; i++) LevelButton(panel.gameObject, 20 * (p - 1) + i + 1, i);
            }

            // Settings
            GameObject settings = Panel("panelUstawienia", canvas);
            // SettingsDelete sits on the settings panel object itself. Its slider and the wipe
            // button's listeners are attached below.
            var delete = Add<SettingsDelete>(settings);
            // These four texts take the stacked slots 800, 670, 540 and 410. The switches and
            // language buttons continue the same stack downwards.
            foreach (string n in new[] { "tekstUstawienia", "tekstMuzyka", "tekstSfx", "tekstWibracje" }) Text(n, settings);
            string[] switches = { "przelacznikMuzyka", "przelacznikSfx", "przelacznikWibracje" };
            for (int i = 0; i < 3; i++)
            {
                Button b = Btn(switches[i], settings, null);
                var s = Add<SettingsSwitch>(b.gameObject);
                // nrUstawien runs from 1 to 3 in the order of the switches array.
                s.nrUstawien = i + 1;
                s.spriteOn = Sprite("ikonkaOn");
                s.spriteOff = Sprite("ikonkaOff");
                s.przycisk = Add<Image>(b.gameObject);
                // The listener is added here because Btn was given no click, and the switch script
                // must exist before it can be attached.
                b.onClick.AddListener(s.ZmienUstawienia);
            }
            // A foreach variable is fresh on each iteration, so each language button passes its
            // own code.
            foreach (string code in new[] { "EN", "GER", "PL", "RU" }) Btn("btn" + code, settings, () => language.UstawJezyk(code));
            GameObject wipe = Obj("panelKasowaniaDanych", settings, 0, -400);
            GameObject wipeButton = Obj("przyciskUsunDane", wipe, 0, 0, 600, 150);
            // The wipe button has PointerEvents but no Button. Session reaches it through
            // Tappable, and Hold drives its onDown and onUp. For example, "hold przyciskUsunDane
            // 3" sends onDown, 90 held frames, then onUp.
            var wipePointer = Add<PointerEvents>(wipeButton);
            wipePointer.onDown.AddListener(delete.RozpocznijUsuwanie);
            wipePointer.onUp.AddListener(delete.AnulujUsuwanie);
            Text("tekstUsunDane", wipe, 0, 100);
            Text("tekstTrzymaj3sek", wipe, 0, -100);
            delete.slider = Add<Slider>(Obj("sliderUsunDane", wipe, 0, -200));
            delete.slider.maxValue = 3;
            Btn("btnZamknijUstawienia", settings, Hide("panelUstawienia"), 0, -800);

            // Quit confirmation
            GameObject confirm = Panel("panelPotwierdzenie", canvas);
            Text("tekstPotwierdz1", confirm);
            Text("tekstPotwierdz2", confirm);
            Btn("btnTak", confirm, game.WyjdzZgry);
            Btn("btnNie", confirm, Hide("panelPotwierdzenie"));

            // Game panel
            GameObject play = Panel("panelGry", canvas);
            // PanelGry, Odtwarzacz and the VideoPlayer share the panelGry object. The same
            // Odtwarzacz is assigned to arch.odtwarzacz at the end of Build.
            var panelGry = Add<PanelGry>(play);
            var player = Add<Odtwarzacz>(play);
            player.odtwarzacz = Add<VideoPlayer>(play);
            // The upper picture at y 420 reports index 0 to BladWskazania and the lower one at
            // -380 reports index 1. BuildBonus uses index 2.
            Picture(play, "panelGorny", "skalaGorna", "obrazGorny", 420, 0, true, game, zoom);
            Picture(play, "panelDolny", "skalaDolna", "obrazDolny", -380, 1, false, game, zoom);
            var adRect = (RectTransform)Obj("transformReklamy", play, 0, 885).transform;
            // The anchors sit at the top centre, and the offsets make a 1080 by 150 strip hanging
            // from the top edge.
            adRect.anchorMin = adRect.anchorMax = new Vector2(0.5f, 1);
            adRect.offsetMin = new Vector2(-540, -150);
            adRect.offsetMax = new Vector2(540, 0);
            var gameRect = (RectTransform)Obj("transformElementowGry", play, 0, -75).transform;
            // The anchors sit at the bottom centre, making a strip 1080 wide and 1770 tall. Since
            // 1770 + 150 = 1920, the two strips split the panel's full height.
            gameRect.anchorMin = gameRect.anchorMax = new Vector2(0.5f, 0);
            gameRect.offsetMin = new Vector2(-540, 0);
            gameRect.offsetMax = new Vector2(540, 1770);
            // Hearts sit at x -420 to -100 and answer checks at x 140 to 460, both 80 apart at y
            // 760.
            for (int i = 1; i <= 5; i++) Anim(Obj("serce" + i, play, -500 + 80 * i, 760)).SetBool("on", false);
            for (int i = 1; i <= 5; i++) Anim(Obj("odpCheck" + i, play, 60 + 80 * i, 760)).SetBool("ok", false);
            Text("textTimer", play, -400, 690);
            Add<Image>(Obj("ikonaGranegoPoziomu", play, 0, 690));
            Text("textNrPoziomu", play, 400, 690);
            Slider sliderZoom = Add<Slider>(Obj("sliderZoom", play, 0, -700));
            sliderZoom.minValue = 1;
            sliderZoom.maxValue = 3;
            // The listener ignores the value and passes true for the game slider; BuildBonus's
            // slider passes false.
            sliderZoom.onValueChanged.AddListener(v => zoom.ZmienZoomSuwak(true));
            Text("textZoomX", play, 400, -700);
            // The three bottom buttons are 300 wide, at x -350, 0 and 350.
            Btn("btnPodpowiedz", play, game.PokazPodpowiedz, -350, -850, 300);
            Btn("btnPauza", play, () => game.Pauza(true), 0, -850, 300);
            Btn("btnWyjdzZgry", play, panelGry.WyjdzZgry, 350, -850, 300);
            // panelFilmu starts inactive and shows the RenderTexture cached as "rt", so a
            // GameArchitecture field named rt would receive that same texture.
            Add<RawImage>(Obj("panelFilmu", play, 0, -380, 1000, 560, false)).texture = Asset("rt", () => new RenderTexture("rt"));
            Add<Reklama>(Obj("baner", play, 0, 885)).typMalyBaner = true;

            // Win and lose panels
            GameObject win = Panel("panelWygrana", canvas);
            var wygrana = Add<PanelWygrana>(win);
            Add<Image>(Obj("wygranOk", win));
            foreach (string n in new[] { "zyciaTekst", "czasTekst", "podpowiedziTekst" }) Text(n, win);
            // The percentage texts start inactive, so Session's show command omits them until
            // something activates them.
            foreach (string n in new[] { "zyciaProcentyTekst", "czasProcentyTekst", "podpoweidziProcentyTekst" }) Text(n, win, active: false);
            wygrana.toggle = Add<Toggle>(Obj("toggle", win));
            // The toggle is switched on before ZmienPokazCiekawostki is attached.
            wygrana.toggle.isOn = true;
            wygrana.toggle.onValueChanged.AddListener(wygrana.ZmienPokazCiekawostki);
            // The label is a child of the toggle, so the toggle object keeps the plain name
            // "toggle" that Session's toggle command looks for.
            Text("tekstPokazCiekawostki", wygrana.toggle.gameObject, 0, 0);
            // nastepnyPoziom holds btnDalej, whose click calls PokazCiekawostki.
            wygrana.nastepnyPoziom = Btn("btnDalej", win, game.PokazCiekawostki);
            Add<Image>(Btn("btnShareWygrana", win, share.Udostepnij).gameObject);
            Btn("btnPowtorz", win, game.RestartujPoziom);
            Btn("btnPoziomy", win, Hide("panelWygrana"));
            // Btn takes no active flag, so panelPrezent is switched off after creation. It cannot
            // be tapped until something activates it.
            Btn("panelPrezent", win, Show("panelBonus"), 0, -800, 600, 200).gameObject.SetActive(false);

            GameObject lose = Panel("panelPrzegrana", canvas);
            Text("tekstPrzegrales", lose);
            Add<Image>(Btn("btnSharePrzegrana", lose, share.Udostepnij).gameObject);
            // These share their names with the win panel's buttons, so named keeps the win panel's
            // versions.
            Btn("btnPowtorz", lose, game.RestartujPoziom);
            Btn("btnPoziomy", lose, Hide("panelPrzegrana"));

            // Facts
            GameObject facts = Panel("skrytptCzyWieszZe", canvas);
            var czyWiesz = Add<CzyWieszZe>(facts);
            Text("tekstCzyWieszZe", facts);
            czyWiesz.ikonka = Add<Image>(Obj("ikonka", facts));
            czyWiesz.obraz1 = Add<Image>(Obj("obraz1", facts));
            czyWiesz.ciekawostka = Text("tekstCiekawostki", facts);
            // Fill sets obrazy1 from the sprites ciekawostka0, ciekawostka1 and so on, up to the
            // array's existing length.
            Fill(czyWiesz.obrazy1, i => Sprite("ciekawostka" + i));
            TextBtn("tekstDalej", facts, game.GrajNastepnyPoziom);

            // panelBonus is built here, so among Canvas's children it lies above the facts panel
            // and below panelPauza for Session.At.
            BuildBonus(canvas, game, ads, zoom);

            GameObject pause = Panel("panelPauza", canvas);
            Text("tekstPauza", pause);
            Btn("btnWznow", pause, () => game.Pauza(false));

            GameObject end = Panel("panelZakoczenie", canvas);
            Add<PanelZakonczenie>(end);
            Text("tekstProcentGry", end);
            Text("tekstFtd", end);

            GameObject rate = Panel("panelOceny", canvas);
            Text("tekstPodobaloSie", rate);
            Text("tekstOcen", rate);
            // OcenGre receives 2, 1 and 0 from the three choices, top to bottom.
            TextBtn("tekstOcenTeraz", rate, () => rating.OcenGre(2));
            TextBtn("tekstPrzypomij", rate, () => rating.OcenGre(1));
            TextBtn("tekstNieDzieki", rate, () => rating.OcenGre(0));

            Btn("btnZamknijCredits", Panel("panelCredits", canvas), Hide("panelCredits"));
            Btn("btnZamknijJakGrac", Panel("panelJakGrac", canvas), Hide("panelJakGrac"));

            GameObject debug = Panel("panelDebug", canvas);
            var debugScript = Add<test>(debug);
            Text("tekstDebug", debug);
            Btn("btnDodajZycie", debug, debugScript.DodajZycie);
            // The debug panel calls KasujNatychmiast on the SettingsDelete created on the settings
            // panel.
            Btn("btnKasujNatychmiast", debug, delete.KasujNatychmiast);
            Btn("btnZamknijDebug", debug, Hide("panelDebug"));

            // This must run before the GameArchitecture loop, so that the prefabs it stores in
            // assets can be matched by field name.
            BuildPrefabs();

            // These lookups need objects from Picture and BuildBonus. A missing name throws
            // KeyNotFoundException and stops Build.
            zoom.skalaGornaGry = named["skalaGorna"].transform;
            zoom.skalaDolnaGry = named["skalaDolna"].transform;
            zoom.skalaBonus = named["skalaBonus"].transform;
            zoom.sliderGry = sliderZoom;
            zoom.sliderBonus = named["sliderBonus"].GetComponent<Slider>();
            zoom.tekstZoomGry = named["textZoomX"].GetComponent<TextMeshProUGUI>();
            zoom.tekstZoomBonus = named["tekstZoomBonus"].GetComponent<TextMeshProUGUI>();

            // Every GameArchitecture field gets the object, component or asset named after it.
            foreach (var f in typeof(GameArchitecture).GetFields().Where(f => !f.IsStatic))
            {
                // A matching asset name wins first, even over an object with the same name. Next
                // come the four icon sprites, then the named object. GameObject fields take the
                // object itself, and Component fields take its first component of the field's type
                // (First throws if there is none). Fields of any other type, or with no matching
                // name, are left as they were.
                if (assets.TryGetValue(f.Name, out UnityEngine.Object asset)) f.SetValue(arch, asset);
                else if (f.Name == "ikonkaFilm" || f.Name == "ikonkaObraz" || f.Name == "ikonkaOn" || f.Name == "ikonkaOff") f.SetValue(arch, Sprite(f.Name));
                else if (!named.TryGetValue(f.Name, out GameObject go)) continue;
                else if (f.FieldType == typeof(GameObject)) f.SetValue(arch, go);
                else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(arch, go.components.First(f.FieldType.IsInstanceOfType));
            }
            // Set after the loop, so these override anything the loop assigned by name.
            arch.odtwarzacz = player;
            arch.animatorKaruzeli = levelsObject.GetComponent<Animator>();
            // Reads pytajnik0 to pytajnik4 from BuildBonus into an array that must already have at
            // least five slots.
            for (int i = 0; i < 5; i++) arch.pytajniki[i] = named["pytajnik" + i].GetComponent<Image>();
        }

        static void Fill<T>(T[] array, Func<int, T> make)
        {
            // make is called once per slot, in index order. An empty array is left untouched.
            for (int i = 0; i < array.Length; i++) array[i] = make(i);
        }

        void LevelButton(GameObject panel, int number, int index)
        {
            // The name is padded to three digits, so level 7 becomes poziom007. Buttons form 4
            // columns 260 apart (x -390, -130, 130, 390) and rows 200 apart from y 500 down. Index
            // 6 is column 2, row 1, which gives 130, 300.
            GameObject go = Obj("poziom" + number.ToString("000"), panel, -390 + 260 * (index % 4), 500 - 200 * (index / 4), 200, 160);
            var level = Add<LevelButton>(go);
            // Added directly rather than through Btn, so the button keeps the 200 by 160 size
            // given to Obj.
            level.przycisk = Add<Button>(go);
            level.przycisk.onClick.AddListener(level.UruchomPoziom);
            level.gwiazdki = Add<Image>(Obj("gwiazdki", go, 0, 60));
            level.nrPoziomu = Text("nrPoziomu", go, 0, 0);
            level.ikonkaPrzycisku = Add<Image>(Obj("ikonkaPrzycisku", go, 0, -50));
            // Each public Sprite field of LevelButton gets a sprite named after the field.
            foreach (var f in typeof(LevelButton).GetFields().Where(f => f.FieldType == typeof(Sprite))) f.SetValue(level, Sprite(f.Name));
        }

        void Picture(GameObject play, string panelName, string scaleName, string imageName, float y, int index, bool upper, GameController game, ZoomManager zoom)
        {
            // The Button and the PointerEvents share one object. A Session tap therefore calls
            // PozycjaDotkniecia0 in its first frame, then onUp and BladWskazania in its second.
            Btn(panelName, play, () => game.BladWskazania(index), 0, y, 1000, 560);
            var pointer = Add<PointerEvents>(named[panelName]);
            pointer.onDown.AddListener(game.PozycjaDotkniecia0);
            pointer.onDrag.AddListener(() => zoom.PrzesuwajObrazyWskali(upper));
            pointer.onEndDrag.AddListener(zoom.WlaczLiczenieBledow);
            // The scale object is the panel's first child, with the image inside it. Session.Drag
            // moves that first child, and ZoomManager receives it through named.
            Add<RawImage>(Obj(imageName, Obj(scaleName, named[panelName], 0, 0), 0, 0));
        }

        void BuildBonus(GameObject canvas, GameController game, ManagerReklamy ads, ZoomManager zoom)
        {
            GameObject bonus = Panel("panelBonus", canvas);
            var panel = Add<PanelBonus>(bonus);
            GameObject cover = Obj("panelZakrycie", bonus, 0, 0);
            Text("tekstBonusLevel", cover, 0, 300);
            Text("tekstZobaczReklame", cover, 0, 150);
            // The rewarded-ad button sits on the cover, which holds the bonus panel's opening
            // texts.
            Btn("btnZobaczReklame", cover, ads.PokazReklameZnagroda, 0, -600, 600, 150);
            for (int i = 0; i < 3; i++)
            {
                // Three cards start inactive. PanelBonus's kartaBonusu and anim arrays must
                // already have three slots.
                panel.kartaBonusu[i] = Obj("kartaBonusu" + i, bonus, 0, 0, active: false);
                // Only card 0 gets the two step states; the other cards get an Animator with no
                // states.
                panel.anim[i] = i == 0
                    ? Anim(panel.kartaBonusu[i], ("Warstwa0.animKrok", 2f), ("Warstwa0.animKrokStop", 1f))
                    : Anim(panel.kartaBonusu[i]);
            }
            Text("tekstGdzieOnJest", bonus, 0, 850);
            Text("tekstKrokCzesc", bonus, -300, 650);
            Text("tekstKrokZnajdz", bonus, 300, 650);
            Text("tekstBonusOdliczanie", bonus, 0, 420, active: false);
            // Taps on the bonus picture report index 2. PozycjaDotkniecia0 is attached on the next
            // line, but no drag handlers are.
            panel.btnObraz = Btn("panelBonusGrafika", bonus, () => game.BladWskazania(2), 0, 0, 1000, 700);
            Add<PointerEvents>(panel.btnObraz.gameObject).onDown.AddListener(game.PozycjaDotkniecia0);
            // skalaBonus is the first child of panelBonusGrafika, so dragging panelBonusGrafika
            // moves it.
            panel.obrazGdzieKrok = Add<RawImage>(Obj("obrazGdzieKrok", Obj("skalaBonus", panel.btnObraz.gameObject, 0, 0), 0, 0));
            panel.panelZoom = Obj("panelZoom", bonus, 0, -500);
            Slider slider = Add<Slider>(Obj("sliderBonus", panel.panelZoom, 0, 0));
            slider.minValue = 1;
            slider.maxValue = 3;
            slider.onValueChanged.AddListener(v => zoom.ZmienZoomSuwak(false));
            Text("tekstZoomBonus", panel.panelZoom, 400, 0);
            // panelKoniec starts hidden and holds the result text and the step image.
            panel.panelKoniec = Obj("panelKoniec", bonus, 0, 0, active: false);
            panel.tekstProcenty = Text("tekstProcenty", panel.panelKoniec, 0, 100);
            panel.imageKrok = Add<Image>(Obj("imageKrok", panel.panelKoniec, 0, -100));
            Btn("btnPauzaBonus", bonus, () => game.Pauza(true), 400, 850, 200);
            // pytajnik0 to pytajnik4 sit at x -400 to 400, 200 apart. Build reads them back by
            // these names.
            for (int i = 0; i < 5; i++) Add<Image>(Obj("pytajnik" + i, bonus, -400 + 200 * i, -700));
            Btn("btnZamknijBonus", bonus, Hide("panelBonus"), -400, 850, 200);
            panel.krok1 = Sprite("krok1");
            panel.krok2 = Sprite("krok2");
            panel.spriteKciukGora = Sprite("spriteKciukGora");
            panel.spriteKciukDol = Sprite("spriteKciukDol");
            panel.spritePytajnik = Sprite("spritePytajnik");
            // The prefab is made inside the lambda given to Engine.Asset. Its Zakreslenie holds
            // the Animator that is added to the same object.
            panel.prefabZakreslenie = Engine.Asset(() =>
            {
                var go = new GameObject("prefabZakreslenie");
                Add<Zakreslenie>(go).anim = Anim(go, ("Warstwa0.animZakreslenie", 1f), ("Warstwa0.animZakreslenieKoniec", 1f));
                return go;
            });
        }

        void BuildPrefabs()
        {
            // The lambda stores all three prefabs in assets under their own names, which the
            // GameArchitecture loop reads, and returns odpOk.
            Engine.Asset(() =>
            {
                var ok = new GameObject("odpOk");
                var marker = Add<BtnOdpOk>(ok);
                marker.ikonka = Add<Image>(ok);
                // Alpha 0, so Session's show command lists this image with alpha=0.
                marker.ikonka.color = new Color(1, 1, 1, 0);
                Add<Button>(ok).onClick.AddListener(marker.OdpowiedzPoprawna);
                assets["odpOk"] = ok;

                var wrong = new GameObject("odpBlad");
                Add<PodpOdpZla>(wrong);
                Anim(wrong, ("Warstwa0.animOdpZla", 1f), ("Warstwa0.animOdpZlaKoniec", 1f));
                assets["odpBlad"] = wrong;

                var eye = new GameObject("okoPodpowiedzi");
                Anim(eye, ("Warstwa0.animOko", 1.5f), ("Warstwa0.animOkoEnd", 1f));
                assets["okoPodpowiedzi"] = eye;
                return ok;
            });
        }
    }
}
