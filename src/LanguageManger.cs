/*
 * Switches the visible UI between language codes and holds per-language trivia tables. When the
 * scene loads, Awake publishes the component through the static ins field, and Start fills the
 * five trivia arrays. UstawJezyk takes a code and reads label and button references from
 * GameArchitecture.ins. It re-fonts the labels through PrzypiszFonty, writes translated strings
 * and share sprites, and sets the share-message strings on ShareManager.ins. It then copies the
 * title onto two pause labels and passes the code to GameController.ins.UstawieniaGry. All three
 * singletons must be set before UstawJezyk runs, and trivia slots 0 to 49 hold their final text
 * only after Start.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Each instance's Awake stores itself in ins. With more than one instance active, ins refers to
/// the one whose Awake ran last, and the others can be reached only through direct references.
/// </summary>
public class LanguageManger : MonoBehaviour
{
    /// <summary>
    /// There are two font pairs, each with a title face and a body face. PrzypiszFonty picks the RU
    /// pair only for the exact code "RU" and the EU pair for every other string. The RU branch of
    /// UstawJezyk is the only branch that writes Cyrillic strings, so the RU assets are the faces
    /// those strings are drawn with.
    /// </summary>
    [Header("CZCIONKI TMPRO")]
    public TMP_FontAsset fontTytulEU;
    public TMP_FontAsset fontTytulRU;
    /// <summary>
    /// The body face for all codes except "RU". PrzypiszFonty gives it to the settings, HUD,
    /// trivia, quit-confirm and bonus-description labels. fontTekstRU covers the same labels when
    /// "RU" is chosen.
    /// </summary>
    public TMP_FontAsset fontTekstEU;
    public TMP_FontAsset fontTekstRU;

    /// <summary>
    /// There is one share-button sprite per code that has a UI branch. Each branch puts the same
    /// sprite on btnShareGlowny, btnShareWygrana and btnSharePrzegrana, so the three buttons always
    /// change together. No sprite is declared for ESP, which has a trivia table but no UI branch.
    /// </summary>
    [Header("GRAFIKI 'UDOSTĘPNIJ")]
    public Sprite spriteSharePL;
    public Sprite spriteShareEN;
    public Sprite spriteShareGER;
    public Sprite spriteShareRU;

    /// <summary>
    /// Set in Awake and never cleared. After this object is destroyed, ins still holds the
    /// destroyed component, and Unity's overloaded == then reports that reference as equal to null.
    /// Check it before use in teardown code.
    /// </summary>
    public static LanguageManger ins;

    /// <summary>
    /// Trivia text per language, indexed by fact. PL, RU, EN and GER keep the same fact at the same
    /// index. For example, index 0 is the tallest building and index 30 the longest river in all
    /// four. ESP's index 0 is also the tallest building.
    /// </summary>
    [Header("CIEKAWOSTKI")]
	public string[] ciekawostkiEN = new string[100];
    public string[] ciekawostkiGER = new string[100];
    public string[] ciekawostkiESP = new string[100];
    public string[] ciekawostkiRU = new string[100];
    public string[] ciekawostkiPL = new string[100];


    /// <summary>
    /// For objects loaded with the scene, Awake runs before any Start, so other scripts can read
    /// LanguageManger.ins from their own Start. A call to UstawJezyk made that early still works,
    /// because UstawJezyk never reads the trivia arrays that Start fills.
    /// </summary>
    private void Awake() {
		ins = this;
	}

	/// <summary>
	/// The trivia tables are filled here, after deserialization. These assignments replace any
	/// Inspector text in slots 0 to 49, so editing those slots in the editor has no effect at
	/// runtime. Code that reads the tables during Awake, before this Start, sees the serialized
	/// contents instead.
	/// </summary>
	private void Start() {
       
        // Each fill method writes only its own array. The five calls are independent, so their
        // order does not change the result.
        WypelnijCiekawostkiPL();
        WypelnijCiekawostkiRU();
		WypelnijCiekawostkiEN();
		WypelnijCiekawostkiGER();
		WypelnijCiekawostkiESP();
	}

	/// <summary>
	/// Applies a language code to the UI. Matching uses C# string equality, which is ordinal and
	/// case-sensitive, so "EN" matches but "en" or "EN " do not. For an unmatched code such as
	/// "ESP", no font, text or sprite changes. Both pause labels are still reset to the current
	/// title, and the code is still passed on to GameController.ins.UstawieniaGry. Repeating a call
	/// with the same code only reassigns the same values.
	/// </summary>
	public void UstawJezyk(string jezyk) {
        // All references are gathered up front from GameArchitecture.ins. If that singleton is
        // null, this first line throws NullReferenceException before anything changes. A null
        // label field throws later, inside a branch, after the labels assigned before it have
        // already been updated.
        TextMeshProUGUI tytulGry = GameArchitecture.ins.tekstTytulGry;
        TextMeshProUGUI nowaGra = GameArchitecture.ins.tekstNowaGra;
        TextMeshProUGUI jakGrac = GameArchitecture.ins.tekstJakGrac;
        // GetComponent<Image>() returns null when the button object has no Image. The branch's
        // sprite assignment then throws NullReferenceException, leaving the labels set before it
        // already translated. The other two share buttons follow the same rule.
        Image shareGlowny = GameArchitecture.ins.btnShareGlowny.GetComponent<Image>();

        TextMeshProUGUI wybierzPoziom = GameArchitecture.ins.tekstWybierzPoziom;
        TextMeshProUGUI poprzedni = GameArchitecture.ins.tekstPoprzedni;
        TextMeshProUGUI nastepny = GameArchitecture.ins.tekstNastepny;
        // tekstPotwierdz1 is written in every branch and gets the body face in PrzypiszFonty, not
        // the title face used for the labels gathered just above it.
        TextMeshProUGUI potwierdz1 = GameArchitecture.ins.tekstPotwierdz1;

        TextMeshProUGUI ustawienia = GameArchitecture.ins.tekstUstawienia;
        TextMeshProUGUI muzyka = GameArchitecture.ins.tekstMuzyka;
        TextMeshProUGUI sfx = GameArchitecture.ins.tekstSfx;
        TextMeshProUGUI wibracje = GameArchitecture.ins.tekstWibracje;
        TextMeshProUGUI usunDane = GameArchitecture.ins.tekstUsunDane;
        TextMeshProUGUI trzymaj3sek = GameArchitecture.ins.tekstTrzymaj3sek;

        // These three HUD labels receive only their caption, such as "Lives:" or "Leben:". This
        // method writes no numeric value into them.
        TextMeshProUGUI zyciaTekst = GameArchitecture.ins.zyciaTekst;
        TextMeshProUGUI czasTekst = GameArchitecture.ins.czasTekst;
        TextMeshProUGUI podpowiedziTekst = GameArchitecture.ins.podpowiedziTekst;
        TextMeshProUGUI pokazCiekawostki = GameArchitecture.ins.tekstPokazCiekawostki;
        Image shareWygrana = GameArchitecture.ins.btnShareWygrana.GetComponent<Image>();


        TextMeshProUGUI przegrales = GameArchitecture.ins.tekstPrzegrales;
        Image sharePrzegrana = GameArchitecture.ins.btnSharePrzegrana.GetComponent<Image>();


        // No branch writes pauza. After the branches, it receives a copy of tytulGry.text, so it
        // always shows the title as it stands when this method ends.
        TextMeshProUGUI pauza = GameArchitecture.ins.tekstPauza;
        
        // tekstCzyWieszZe takes the title face, while tekstDalej and the trivia label
        // tekstCiekawostki take the body face. These are the only trivia-related labels this
        // method handles. It writes text into the first two, and PrzypiszFonty re-fonts the third.
        TextMeshProUGUI czyWiesze = GameArchitecture.ins.tekstCzyWieszZe;
        TextMeshProUGUI dalej = GameArchitecture.ins.tekstDalej;

        TextMeshProUGUI bonusLevel = GameArchitecture.ins.tekstBonusLevel;
        TextMeshProUGUI zobacz = GameArchitecture.ins.tekstZobaczReklame;
        TextMeshProUGUI gdzieJest = GameArchitecture.ins.tekstGdzieOnJest;
        TextMeshProUGUI krokCzesc = GameArchitecture.ins.tekstKrokCzesc;
        TextMeshProUGUI krokFind = GameArchitecture.ins.tekstKrokZnajdz;
        // No branch writes ftdPauza either; it is filled from the title after the branches, the
        // same way as pauza.
        TextMeshProUGUI ftdPauza = GameArchitecture.ins.tekstFtd;

        // The five rating-prompt labels are all assigned one string per branch and all take the
        // title face in PrzypiszFonty.
        TextMeshProUGUI podobalo = GameArchitecture.ins.tekstPodobaloSie;
        TextMeshProUGUI ocenG = GameArchitecture.ins.tekstOcen;
        TextMeshProUGUI ocenTer = GameArchitecture.ins.tekstOcenTeraz;
        TextMeshProUGUI przypomnij = GameArchitecture.ins.tekstPrzypomij;
        TextMeshProUGUI niedzieki = GameArchitecture.ins.tekstNieDzieki;

        // The four branches are separate if statements rather than else-if. Because the codes are
        // distinct, at most one body runs per call. Every branch writes the same labels, both
        // ShareManager strings and all three share sprites. Switching between any two handled
        // codes therefore leaves none of those in the previous language.
        if (jezyk == "EN") {
            // Each branch first calls PrzypiszFonty with its own code. For "EN", "GER" and "PL"
            // this selects the EU pair, so among the handled codes only "RU" changes the faces.
            PrzypiszFonty("EN");

            tytulGry.text = "Find the differences";
            nowaGra.text = "Start new game";
            jakGrac.text = "How to play";
            // The same language sprite goes onto btnShareGlowny here and onto btnShareWygrana and
            // btnSharePrzegrana further down, keeping the three share buttons matched.
            shareGlowny.sprite = spriteShareEN;

            wybierzPoziom.text = "Select level...";
            poprzedni.text = "Previous...";
            nastepny.text = "...Next";
            potwierdz1.text = "Quit the game?";

            ustawienia.text = "Settings";
            muzyka.text = "Music";
            sfx.text = "Sfx";
            wibracje.text = "Vibration";
            usunDane.text = "Delete saved data";
            trzymaj3sek.text = "hold down for 3 sec.";

            zyciaTekst.text = "Lives:";
            czasTekst.text = "Time:";
            podpowiedziTekst.text = "Tips:";
            // The backslash-escaped quotes put literal double quotes into the label, so it shows
            // the phrase did you know... wrapped in quotation marks.
            pokazCiekawostki.text = "Show \"did you know...\"";
            shareWygrana.sprite = spriteShareEN;

            przegrales.text = "YOU LOOSE";
            sharePrzegrana.sprite = spriteShareEN;

            bonusLevel.text = "BONUS LEVEL";
            zobacz.text = "Watch AD to unlock bonus level";
            gdzieJest.text = "Where is Krok?";
            krokCzesc.text = "Hi!\nI'm Krok";
            krokFind.text = "Find me!";
           
            czyWiesze.text = "Did you know...";
            dalej.text = "Continue...";

            // share app
            ShareManager.ins.tytulWiadomosci = "Share game: Find the difference: new quest";
            // The two ShareManager fields are plain strings set alongside the labels, so the share
            // text follows the chosen code. The line above sets the title string, and this one
            // sets the multi-line body.
            ShareManager.ins.tekstWiadomosci = "New game!\nFind the difference: new quest\nDownload from GooglePlay";
            podobalo.text = "Did you like it?!";
            ocenG.text = "Rate this game";
            ocenTer.text = "Rate now";
            przypomnij.text = "Remind me later";
            niedzieki.text = "No, thanks";          

        }
        // The GER branch writes the same label set as EN with German strings and stays on the EU
        // fonts. Its strings with umlauts and ß are drawn with fontTytulEU and fontTekstEU.
        if (jezyk == "GER") {
            PrzypiszFonty("GER");

            tytulGry.text = "Finde den Unterschied";
            nowaGra.text = "Spiel starten";
            jakGrac.text = "Spielanleitung";
            shareGlowny.sprite = spriteShareGER;

            wybierzPoziom.text = "Stufe wählen...";
            poprzedni.text = "Bisherige...";
            nastepny.text = "...Nächster";
            potwierdz1.text = "Spiel beenden?";

            ustawienia.text = "Einstellungen";
            muzyka.text = "Musik";
            sfx.text = "Sfx";
            wibracje.text = "Vibration";
            usunDane.text = "Gespeicherte Daten löschen";
            trzymaj3sek.text = "3 sekunden gedückt halten";

            zyciaTekst.text = "Leben:";
            czasTekst.text = "Zeit:";
            podpowiedziTekst.text = "Tipps:";
            pokazCiekawostki.text = "Show \"did you know...\"";
            shareWygrana.sprite = spriteShareGER;

            przegrales.text = "DU HAST VERLOREN";
            sharePrzegrana.sprite = spriteShareGER;

            bonusLevel.text = "BONUS LEVEL";
            // This is the longest label string in the GER branch. Assigning text does not resize
            // the label's rect, so a longer translation wraps or overflows inside the same area
            // according to that label's TMP settings.
            zobacz.text = "Siehe die Werbung um das Bonuslevel freizuschalten";
            gdzieJest.text = "Wo ist Krok?";
            krokCzesc.text = "Hallo!\nich bin Krok";
            krokFind.text = "Finde mich!";

            czyWiesze.text = "Wusstest du...?";
            dalej.text = "Fortsetzen...";



            // share app
            ShareManager.ins.tytulWiadomosci = "Spiel teilen: Finde den Unterschied: new quest";
            // As in the other branches, the \n escapes split the share body into three lines,
            // while the title string on the line above has none.
            ShareManager.ins.tekstWiadomosci = "Neues Game!\nFinde den Unterschied: neue Quest\nDownload-spiele via GooglePlay";
            podobalo.text = "Hat es dir gefallen?!";
            ocenG.text = "Bewerten Sie unser Spiel";
            ocenTer.text = "Jetzt bewerten";
            przypomnij.text = "Erinnere mich später";
            niedzieki.text = "Nein, danke";

        }
        // The PL branch also stays on the EU fonts, so Polish letters such as ż, ą and ś are drawn
        // with fontTytulEU and fontTekstEU.
        if (jezyk == "PL") {
            PrzypiszFonty("PL");

            // The title is two lines here. Because the pause labels copy the title after the
            // branches, they also get the two-line form: pauza and ftdPauza both become
            // "Znajdź\nróżnice".
            tytulGry.text = "Znajdź\nróżnice";
            nowaGra.text = "Rozpocznij grę";
            jakGrac.text = "Jak grać";
            shareGlowny.sprite = spriteSharePL;

            wybierzPoziom.text = "Wybierz poziom...";
            poprzedni.text = "Poprzedni...";
            nastepny.text = "...Następny";
            potwierdz1.text = "Zakończyć grę?";

            ustawienia.text = "Ustawienia";
            muzyka.text = "Muzyka";
            // In this branch the sfx label gets a Polish word, while EN and GER keep the same
            // short caption, "Sfx".
            sfx.text = "Efekty";
            wibracje.text = "Wibracje";
            usunDane.text = "Usuń zapisane dane";
            trzymaj3sek.text = "przytrzymaj 3 sek.";
            
            zyciaTekst.text = "Życia:";
            czasTekst.text = "Czas:";
            podpowiedziTekst.text = "Podpowiedzi:";
            pokazCiekawostki.text = "Pokaż \"czy wiesz, że...\"";
            shareWygrana.sprite = spriteSharePL;

            przegrales.text = "PRZEGRAŁEŚ";
            sharePrzegrana.sprite = spriteSharePL;

            bonusLevel.text = "POZIOM BONUSOWY";
            zobacz.text = "Zobacz reklamę aby go odblokować";
            gdzieJest.text = "Gdzie jest Krok?";
            krokCzesc.text = "Cześć!\njestem Krok";
            krokFind.text = "Znajdź mnie!";

            czyWiesze.text = "Czy wiesz, że...";
            dalej.text = "Dalej...";


            // share app
            ShareManager.ins.tytulWiadomosci = "Udostępnij grę: Znajdź różnice: nowe zadanie";
            ShareManager.ins.tekstWiadomosci = "Nowa gra!\nZnajdź różnice: nowe zadanie\nPobierz z GooglePlay";
            podobalo.text = "Podobała ci się gra?!";
            ocenG.text = "Wystaw ocenę";
            ocenTer.text = "Oceń teraz";
            przypomnij.text = "Przypomnij później";
            niedzieki.text = "Nie, dziękuję";

        }
        // The RU branch makes the only call of PrzypiszFonty that selects the RU pair. Every label
        // in that method's two lists switches to fontTytulRU or fontTekstRU before the Cyrillic
        // strings below are assigned.
        if (jezyk == "RU") {
            PrzypiszFonty("RU");         

            // The menu strings here are written in capitals. TMP shows them as given, and the
            // pause labels inherit this capitalised title through the copy after the branches.
            tytulGry.text = "НАЙДИ ОТЛИЧИЯ";
            nowaGra.text = "НОВАЯ ИГРА";
            jakGrac.text = "КАК ИГРАТЬ";
            shareGlowny.sprite = spriteShareRU;

            wybierzPoziom.text = "Выберите уровень...";
            poprzedni.text = "Назад...";
            nastepny.text = "...Вперёд";
            potwierdz1.text = "Выйти из игры?";

            ustawienia.text = "Настройки";
            muzyka.text = "Музыка";
            sfx.text = "Эффекты";
            wibracje.text = "Вибрация";
            usunDane.text = "Удалить сохраненную игру";
            trzymaj3sek.text = "жмите 3 сек.";

            zyciaTekst.text = "Жизнь:";
            czasTekst.text = "Время:";
            podpowiedziTekst.text = "Подсказки:";
            pokazCiekawostki.text = "Показуй \"А вы знали, что...\"";
            shareWygrana.sprite = spriteShareRU;

            przegrales.text = "ты проиграл";
            sharePrzegrana.sprite = spriteShareRU;

            bonusLevel.text = "БОНУСНЫЙ УРОВЕНЬ";
            zobacz.text = "Смотри рекламу чтобы открыть уровень";
            // Only in this branch does the gdzieJest string contain \n, so this label shows two
            // lines under RU and one line under the other codes.
            gdzieJest.text = "Где\nКрок?";
            krokCzesc.text = "Привет!\nЯ Крок";
            krokFind.text = "Найди меня!";

            czyWiesze.text = "А вы знали, что...";
            dalej.text = "Вперёд...";

            // share app
            ShareManager.ins.tytulWiadomosci = "Поделись: Найди отличия";
            ShareManager.ins.tekstWiadomosci = "Новая игра!\nНайди отличия: новые задачи\nСкачай из GooglePlay";
            podobalo.text = "Вам понравилась игра?!";
            ocenG.text = "Поставьте оценку";
            ocenTer.text = "Поставь оценку сейчас";
            przypomnij.text = "Напомни мне позже";
            niedzieki.text = "Нет, спасибо";

        }
        // Runs after the branches for every code. Copying tytulGry.text makes ftdPauza and pauza
        // show the new title for a handled code, or the unchanged previous title for an unmatched
        // one. The call after these two lines then passes the code, with fixed numeric arguments,
        // to GameController.ins.UstawieniaGry, whether or not a branch matched.
        ftdPauza.text = tytulGry.text;
        // The copy happens after the branch's title assignment, so pauza never shows the title of
        // the code that was active before this call when that code is handled.
        pauza.text = tytulGry.text;
       
        //przekazanie informacji do systemu o wybranym języku
        GameController.ins.UstawieniaGry(1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, jezyk);
    }

   /// <summary>
   /// Points each label at the title or body font for the given code. Only "RU" is checked; "EN",
   /// "GER", "PL" and any unknown string all get the EU fonts. The labels are split by style, not
   /// by screen. The settings, trivia, HUD, quit-confirm and bonus labels take the body font, and
   /// the menu, pause, rating and bonus-title labels take the title font.
   /// </summary>
   private void PrzypiszFonty(string jezyk) {

        // Both locals are assigned in each arm of the if, which satisfies C# definite assignment.
        // Every label below receives one of these two values and nothing else.
        TMP_FontAsset tytul, tekst;
        // The comparison is exact and case-sensitive, so "ru", "GER", "PL", "EN" and any other
        // string all fall through to the EU pair.
        if (jezyk == "RU") {
            tytul = fontTytulRU;
            tekst = fontTekstRU;
        } else {
            tytul = fontTytulEU;
            tekst = fontTekstEU;
        }

        //TYTUL
        GameArchitecture.ins.tekstTytulGry.font = tytul;
        // Title-face group. tekstNowaGra, tekstJakGrac and the level-navigation labels share the
        // face of tekstTytulGry.
        GameArchitecture.ins.tekstNowaGra.font = tytul;
        GameArchitecture.ins.tekstJakGrac.font = tytul;
        GameArchitecture.ins.tekstWybierzPoziom.font = tytul;
        GameArchitecture.ins.tekstNastepny.font = tytul;
        GameArchitecture.ins.tekstPoprzedni.font = tytul;
        // tekstPauza and tekstFtd take the same face as tekstTytulGry. Their text is a copy of the
        // title, so they render it exactly as the title label does.
        GameArchitecture.ins.tekstPauza.font = tytul;
        GameArchitecture.ins.tekstCzyWieszZe.font = tytul;
        GameArchitecture.ins.tekstFtd.font = tytul;
        GameArchitecture.ins.tekstPodobaloSie.font = tytul;
        GameArchitecture.ins.tekstOcen.font = tytul;
        GameArchitecture.ins.tekstOcenTeraz.font = tytul;
        GameArchitecture.ins.tekstPrzypomij.font = tytul;
        GameArchitecture.ins.tekstNieDzieki.font = tytul;
        // tekstBonusLevel takes the title face, while tekstZobaczReklame, the description next to
        // it in UstawJezyk, takes the body face further down.
        GameArchitecture.ins.tekstBonusLevel.font = tytul;

       
        //TEKST
        GameArchitecture.ins.tekstUstawienia.font = tekst;
        // Body-face group. Between the two groups, every label UstawJezyk writes gets a face, plus
        // tekstCiekawostki, which UstawJezyk never writes.
        GameArchitecture.ins.tekstMuzyka.font = tekst;
        GameArchitecture.ins.tekstSfx.font = tekst;
        GameArchitecture.ins.tekstWibracje.font = tekst;
        GameArchitecture.ins.tekstUsunDane.font = tekst;
        GameArchitecture.ins.tekstTrzymaj3sek.font = tekst;

        // tekstCiekawostki gets a face here but no text from UstawJezyk. Whatever string it shows
        // is set outside these two methods, and it still switches to fontTekstRU when "RU" is
        // chosen.
        GameArchitecture.ins.tekstCiekawostki.font = tekst;
        GameArchitecture.ins.tekstDalej.font = tekst;
        GameArchitecture.ins.tekstPokazCiekawostki.font = tekst;

        GameArchitecture.ins.zyciaTekst.font = tekst;
        GameArchitecture.ins.czasTekst.font = tekst;
        GameArchitecture.ins.podpowiedziTekst.font = tekst;

        // tekstPrzegrales takes the body face, even though UstawJezyk fills it with a short
        // capitalised heading in most branches.
        GameArchitecture.ins.tekstPrzegrales.font = tekst;

        GameArchitecture.ins.tekstPotwierdz1.font = tekst;

        // The four bonus-description labels share the body face. That includes tekstKrokCzesc,
        // whose strings contain a \n line break in every branch.
        GameArchitecture.ins.tekstZobaczReklame.font = tekst;
        GameArchitecture.ins.tekstGdzieOnJest.font = tekst;
        GameArchitecture.ins.tekstKrokCzesc.font = tekst;
        GameArchitecture.ins.tekstKrokZnajdz.font = tekst;

    }

   /// <summary>
   /// Writes 50 Polish entries at indices 0 to 49. The facts are in the same order as in
   /// WypelnijCiekawostkiRU, EN and GER, so one index selects the same fact across those four
   /// tables.
   /// </summary>
   private void WypelnijCiekawostkiPL()
    {
        // A \n inside an entry forces a line break when the string is shown in a TMP label; this
        // entry spans three lines.
        ciekawostkiPL[0] = "Najwyższym budynkiem na świecie jest BURJ KHALIFE.\nJego wysokość to 828m (2716ft)\nBudynek jest 2,5 raza wyższy niż WIEŻA EIFFLA";
        ciekawostkiPL[1] = "Prędkość światła w próżni wynosi ok. 299 000km/s\nW ciągu 1 sekundy światło okrąży ziemię 7,5 raza!";
        ciekawostkiPL[2] = "Najwyższy człowiek w historii mierzył 272cm. Średnia wzrostu mężczyzn w Europie wynosi około 180cm";
        ciekawostkiPL[3] = "Na ziemi żyje 7 miliardów ludzi, z czego 2,5 miliarda mieszka w Chinach oraz Indiach.";
        ciekawostkiPL[4] = "Najmniejszym państwem na świecie jest Watykan. Jego powierzchnia jest 50 razy mniejsza niż powierzchnia Disneyland Paris";
        ciekawostkiPL[5] = "Największym krajem na świecie jest Rosja. Jej powierzchnia jest prawie dwukrotnie większa niż drugiej w kolejności Kanady";
        ciekawostkiPL[6] = "Średnica słońca wynosi 1 392 000 km (7 917.5 miles) i jest 109! razy większa od średnicy Ziemi";
        ciekawostkiPL[7] = "Najszybszym ptakiem jest Sokół wędrowny. Podczas lotu nurkowego osiąga prędkość 350km/h. To tyle co maksymalna prędkość Boeing AH64 Apache";
        // <sup>2</sup> is a TMP rich-text tag. In a label with rich text enabled it draws the 2 as
        // a superscript; otherwise the tag characters appear literally.
        ciekawostkiPL[8] = "Największą siłą nacisku szczęk wśród zwierząt lądowych dysponuje krkodyl nilowy. Siła ta dochodzi do 2,2t na cm<sup>2</sup>";
        ciekawostkiPL[9] = "Niedźwiedź wydaje się bardzo powolnym zwierzęciem, jednak może on biec z prędkością 65km/h. To szybciej niż koń w galopie!";
        ciekawostkiPL[10] = "Najszybszy serwis tenisowy należy do Ivo Karlovica. Po jego serwisie piłka leciała z prędkością 251km/h";
        ciekawostkiPL[11] = "Najniższą temperaturę na ziemi zanotowano w 1983 roku na Anatarktyce, na stacji Wostok. Wynosiła -89,2 stC";
        ciekawostkiPL[12] = "Najdroższym znanym pierwiastkiem jest Kalifornin 252. Wykorzystuje się go w medycynie oraz do prześwietlania reaktorów. Cena: 27mln$/gr.";
        ciekawostkiPL[13] = "Najwolniejszym ssakiem świta jest leniwiec. W ciągu doby przesypia 15-20 godzin. Prędkość poruszania to około 0,24km/h";
        // The long German word is written with a space between letters, which gives TMP break
        // points so it can wrap across lines. The GER table writes the same word unspaced.
        ciekawostkiPL[14] = "Najdłuższe słowo w języku niemieckim ma 63 litery. To slowo to: R i n d f l e i s c h e t i k e t t i e r u n g s ü b e r w a c h u n g s a u f g a b e n ü b e r t r a g u n g s g e s e t z";
        ciekawostkiPL[15] = "Kultowe Ferrari F50 przyśpiesza 0-100km/h w ciągu 3.9 sek. Gepard potrzebuje do tego zaledwie 3 sekund!";
        ciekawostkiPL[16] = "Słynna londyńska wieża zegarowa BigBen ma 96 metrów wysokości. Najwyższe drzewo, Hyperion - sekwoja wiecznie zielona ma wysokość 115m!";
        ciekawostkiPL[17] = "Wydawałoby się, że miasto z największą ilością mostów to Wenecja. Tymczasem najwięcej mostów i kładek znajduje się w Hamburgu. Jest ich tam około 2,5 tysiąca!";
        ciekawostkiPL[18] = "Tunel pod kanałem LaManche łączy Francję i Wielką Brytanię. Położony jest od 45 do 70 metrów pod dnem morza i ma długość 50km. Transport odbywa się wyłącznie pociągami.";
        ciekawostkiPL[19] = "Najdłuższy system metra na świecie jest w Shanghaju. Aktualnie liczy 588km. Do 2020 roku planowane jest powiększenie do 830km. Rocznie przewozi 3,4 mld pasażerów.";
        ciekawostkiPL[20] = "Szachy to gra, w której dwóch przeciwników na zmianę porusza figurami po planszy 8x8 pól. Tylko pierwsze 4 ruchy każdego z nich mogą zostać rozegrane na 318 mld sposobów!";
        ciekawostkiPL[21] = "Najbardziej zaludnione miasto świata to stolica Japonii, Tokyo. Żyje tam około 38,5 mln ludzi. To więcej niż suma wszystkich ludzi żyjących w Austrii, Belgii, Grecji, Irlandii oraz Norwegii.";
        ciekawostkiPL[22] = "Najmniejszym psem na świecie był żyjący w Polsce pies Chihuahua. Jako 3 miesięczny szczeniak ważył 300gr i miał 6cm wzrostu. To tyle co niewielka cytryna.";
        ciekawostkiPL[23] = "Najczęściej używanym językiem na świecie jest język chiński. Następnym w kolejności jest j. hiszpański a potem j. angielski. Na świecie używa się około 6-7 tysięcy języków.";
        ciekawostkiPL[24] = "Najdłużej ściecąca się żarówka na świecie znajduje się w mieście Livermore, w USA. Żarówka świeci od 1901 roku! W tym czasie została wykręcona tyko 1 raz.";
        ciekawostkiPL[25] = "Maszyna parowa została wynaleziona w XVIII wieku. Dzisiejsze elektrownie atomowe do produkcji prądu wykorzystują tą samą zasadę wprawiania turbiny w ruch przy pmocy pary.";
        ciekawostkiPL[26] = "Nasza galaktyka nosi nazwę Drogi Mlecznej i jest jedną z 10 miliardów galaktyk we wszechświecie. W naszej galaktyce jest około 300-400 miliardów gwiazd.";
        ciekawostkiPL[27] = "Za najdłużej żyjącego człowieka uważa się zmarłego w 2017 roku mieszkańca Indonezji. Według przedstawionych dokumentów żył 146 lat.";
        ciekawostkiPL[28] = "Bez względu na to co by zrobiła, królowa angielska nie może zostać nie tylko  formlanie oskarżona, ale nawet wezwana na świadka.";
        ciekawostkiPL[29] = "Za najmniejszą armię swiata uważa się Gwardię Szwajcarską, która liczy 110 osób i pełni funkcję straży przybocznej papieża. Wstępować do niej mogą wyłącznie katoliccy, szawajcarscy kawalerowie";
        ciekawostkiPL[30] = "Najdłuższą rzeką na świecie jest Amazonka. Jej długość to 6800 km. Przepływa przez terytorium Peru, Kolumbii oraz Brazylii";
        ciekawostkiPL[31] = "Najwyższym szczytem na ziemi jest Mount Everest i mierzy 8,8 km. Najwyższy szczyt na planecie w układzie słonecznym znajduje się na Marsie. Jest to góra Olimp i ma wysokość 21,9 km";
        ciekawostkiPL[32] = "Pociągi w Japonii nie spóźniają się. Wewnętrzne rozporzodzenie dopuszcza spóźnienie 5 min ale tylko w przypakdu wystąpienia trzęsienia ziemi o sile równej 6 st Richtera";
        ciekawostkiPL[33] = "W Japonii nie zostawia się napiwków. Jeżeli to zrobisz kelner będzie biegł za tobą aby oddać nadwyżkę pieniędzy.";
        ciekawostkiPL[34] = "Zaledwie 8% światowych zasobów pieniędzy mają postać fizycznych monet i banknotów. 92% to elektroniczny zapis komputerowy.";
        ciekawostkiPL[35] = "Filipiny to kraj złożony z wielu wysp. Gdyby chcieć spędzić jeden dzień na każdej z nich, zajęłoby to ponad 20 lat! Na Filipiny składa się ponad 7 tysięcy wysp!";
        ciekawostkiPL[36] = "Kot przesypia 2/3 doby. Oznacza to, że 9 letni kot zaledwie przez 3 lata był przytomny.";
        ciekawostkiPL[37] = "Frerrari to znana na całym świecie włoska marka luksusowych, sportowych samochodów. Ferrari to również 3 co do populraności nazwisko używane we Włoszech.";
        ciekawostkiPL[38] = "Badania wykazały, że jedynie połowa osób które sami uważamy za naszych przyjacół, uważa nas za swoich przyjaciół.";
        ciekawostkiPL[39] = "Kostka rubika to najpopularniejsza zabawka logiczna świata. Wynalazł ją węgierski architekt, który sam wątpił czy uda mu się ją ułożyć. Sprzedano ją w 300 mln egzemplarzy.";
        ciekawostkiPL[40] = "Republika Południowej Afryki to kraj, który posiada 3 stolice: Kapsztad, Pretoria oraz Bloemfontein.";
        ciekawostkiPL[41] = "Afryka to najgorętszy kontynent na kuli ziemskiej. Pomimo tego faktu znajduje się tam populacja pingwinów, licząca 55 tysięcy osobników";
        ciekawostkiPL[42] = "Zimbabwe to afrykański kraj, w którym w 2008 roku poziom inflacji osiągnął 79,6 miliarda procent. Po tym wydarzeniu Bank Światowy uzał, że nie ma sensu dalej jej nadzorować.";
        ciekawostkiPL[43] = "Lalka Barbie to najbardziej rozpoznawalna lalka na świecie. W sklepach całego świata co 3 sekundy sprzedawana jest jedna lalka.";
        ciekawostkiPL[44] = "Temperatura jądra Słońca to 12 mln st C, zaś jego masa to 99,86% masy całego układu słonecznego";
        ciekawostkiPL[45] = "Gram ludzkiego DNA przechowuje tyle informacji ile 6000 miliardów płyc CD.";
        ciekawostkiPL[46] = "Ludzka szyja zawiera tyle samo kręgów szyjnych co szyja żyrafy. U żyrafy są poprostu dłuższe";
        ciekawostkiPL[47] = "Najdłuższy basen na świecie ma dlugość 1013m i znajduje się w kurorcie San Alfonso del Mar w Chile. Jego powierzchnia to 8 ha";
        ciekawostkiPL[48] = "Najstarszy hotel na świecie - Hoshi Ryokan - mieści się w Japonii i liczy sobie blisko 1300 lat. Jest równocześnie najdłużej działającą firmą na świecie.";
        ciekawostkiPL[49] = "Najnowsze badania pokazują, że liczba kobiet i męzczyzn na ziemi jest niemalże równa. Na 100 kobiet przypada 107,8 mężczyzn.";
    }

    /// <summary>
    /// Russian table: 50 Cyrillic entries at indices 0 to 49, in the shared fact order. Cyrillic is
    /// the script the RU branch of UstawJezyk pairs with the RU fonts.
    /// </summary>
    private void WypelnijCiekawostkiRU()
    {
        ciekawostkiRU[0] = "Самое высокое здание в мире - Бурдж-Халифа. Его высота – 828 м. Здание считается в 2,5 раза выше, чем Эйфелева башня";
        ciekawostkiRU[1] = "Скорость света в вакууме приближенно составляет 299 000 км/ч. Всего за одну секунду он способен обогнуть земной шар 7,5 раз.";
        ciekawostkiRU[2] = "Рост самого высокого человека в истории составлял 272 см. Средний рост мужчин в Европе –  180см.";
        ciekawostkiRU[3] = "На Земле проживает 7 миллиардов человек, из которых 2,5 миллиарда живут в Китае и Индии.";
        ciekawostkiRU[4] = "Самая маленькая страна в мире - Ватикан. Площадь Ватикана в 50 раз меньше парижского Диснейленда.";
        ciekawostkiRU[5] = "Самая большая страна в мире - Россия. Площадь России почти вдвое больше, чем второй по величине страны – Канады.";
        ciekawostkiRU[6] = "Диаметр Солнца составляет 1 392 000 км., что  в 109! раз больше диаметра земного шара.";
        ciekawostkiRU[7] = "Самая быстрая птица - Сапсан. В стремительном пикирующем полёте он способен развивать скорость 350 км/ч. Это максимальная скорость Apache Boeing AH64.";
        // As in the PL table, the unit here is raised with a <sup> rich-text tag, which renders
        // only when the displaying label has rich text on.
        ciekawostkiRU[8] = "У нильского крокодила самая большая сила  сжатия челюстей. Сила сжатия его челюстей составляет 2,2 т/см<sup>2</sup>";
        ciekawostkiRU[9] = "Кажется, что медведь двигается медленно, но он может бежать со скоростью 65 км/ч, быстрее чем лошадь галопом.";
        ciekawostkiRU[10] = "Самая быстрая теннисная подача принадлежит Иво Карловичу. Он был способен послать мяч со скоростью 251 км/ч.";
        // <sup>o</sup> raises the letter o before C, standing in for a degree sign under TMP rich
        // text. The same pattern appears again at index 44.
        ciekawostkiRU[11] = "Самая низкая температура на Земле была зафиксирована в 1983 году в Анатарктиде, на станции Восток и составляла -89,2<sup>o</sup>С.";
        ciekawostkiRU[12] = "Самый дорогой химический элемент – Калифо́рний 252. Его используют в медицине и для скрининга реакторов. Цена: 27 млн.$/гр.";
        ciekawostkiRU[13] = "Самое медленное животное в мире - ленивец. Он спит 15-20 часов в день. Скорость движения составляет около 0,24 км/ч.";
        ciekawostkiRU[14] = "Самое длинное слово в немецком языке состоит из 63 букв - R i n d f l e i s c h e t i k e t t i e r u n g s ü b e r w a c h u n g s a u f g a b e n ü b e r t r a g u n g s g e s e t z";
        ciekawostkiRU[15] = "Культовый Ferrari F50 разгоняется 0-100 км/ч за 3,9 секунды. Гепарду для этого нужно всего 3 секунды!";
        ciekawostkiRU[16] = "Знаменитая лондонская башня Биг-Бен имеет высоту 96 метров. Самое высокое дерево – Гиперион. Вечнозеленое красное дерево имеет высоту 115м!";
        ciekawostkiRU[17] = "Казалось бы, город с наибольшим количеством мостов – Венеция. Между тем, большинство мостов и пешеходных мостов находятся в Гамбурге - около 2500!";
        ciekawostkiRU[18] = "Туннель под Ла-Маншем соединяет Францию и Великобританию. Он расположен на 45-70 метров ниже морского дна и имеет длину 50 км. Транспортировка осуществляется только с помощью ж/д поездов.";
        ciekawostkiRU[19] = "Самая длинная система метро в мире находится в Шанхае. В настоящее время оно составляет 588 км. К 2020 году планируется увеличить до 830 км. Ежегодно перевозится 3,4 миллиарда пассажиров.";
        ciekawostkiRU[20] = "Шахматы - игра, в которой два противника попеременно перемещают фигуры на доске из полей 8х8. Только первые 4 хода каждого из них могут быть разыграны 318 миллиардами способов!";
        ciekawostkiRU[21] = "Самым густонаселенным городом мира является столица Японии Токио. Там проживает около 38,5 миллионов человек. Это больше, чем сумма населения Австрии, Бельгии, Греции, Ирландии и Норвегии.";
        ciekawostkiRU[22] = "Самой маленькой собакой в мире была собака чихуахуа, живущая в Польше. Будучи 3-месячным щенком, он весил 300 гр. и был ростом 6 см. Это просто маленький лимон.";
        ciekawostkiRU[23] = "Самый распространенный язык в мире - китайский. Следующим по порядку является испанский, а затем английский. В мире используется около 6-7 тысяч языков.";
        ciekawostkiRU[24] = "Самая долговечная лампочка в мире находится в городе Ливермор, США. Лампа светит с 1901 года! За это время была заменена только один раз.";
        ciekawostkiRU[25] = "Паровой двигатель был изобретен в 18 веке. Сегодняшние атомные электростанции используют тот же принцип, приводя турбину в движение с помощью энергии пара.";
        ciekawostkiRU[26] = "Наша галактика называется Млечный Путь и является одной из 10 миллиардов галактик во вселенной. В нашей галактике около 300-400 миллиардов звезд.";
        ciekawostkiRU[27] = "Гражданин Индонезии, умерший в 2017 году, считается самым долгоживущим человеком. Согласно представленным документам, он прожил 146 лет.";
        ciekawostkiRU[28] = "Независимо от того, чтобы она не сделала, английскую королеву не только нельзя обвинить, но даже вызвать в качестве свидетеля.";
        ciekawostkiRU[29] = "Швейцарская армия является самой маленькой армией в мире, которая насчитывает 110 человек и является стражей Папы Римского. Только католический холостяк из Швейцарии может вступить в армию.";
        ciekawostkiRU[30] = "Река Амазонка – самая длинная река в мире. Ее длина 6800 км. Она протекает по территории Перу, Колумбии и Бразилии.";
        ciekawostkiRU[31] = "Самая высокая гора на земле - гора Эверест, ее высота - 8,8 км. Самый высокий пик на планете в Солнечной системе находится на Марсе. Это гора Олимп, ее высота – 21,9 км.";
        ciekawostkiRU[32] = "Поезда в Японию не опаздывают. Внутренним регулированием допускается задержка в 5 минут, но только в случае землетрясения, равного 6-ти баллам по шкале Рихтера.";
        ciekawostkiRU[33] = "В Японии нельзя давать официанту на чай. Если вы сделаете это, официант побежит за вами, чтобы вернуть лишние деньги.";
        ciekawostkiRU[34] = "Только 8% мировых денег является физическими монетами и купюрами. 92% это электронная, компьютерная запись.";
        ciekawostkiRU[35] = "Филиппины - это страна, состоящая из множества островов. Если вы хотите потратить один день на каждого из них, это займет более 20 лет! На Филиппинах более 7000 островов!";
        ciekawostkiRU[36] = "Кот спит 2/3 времени в день. Это означает, что 9-летний кот был в сознании всего 3 года.";
        ciekawostkiRU[37] = "Ferrari - всемирно известная итальянская марка спортивных автомобилей класса люкс. Ferrari также является третьей по популярности фамилией, используемой в Италии.";
        ciekawostkiRU[38] = "Исследования показали, что только половина людей, которых мы сами считаем своими друзьями, считают нас своими друзьями.";
        ciekawostkiRU[39] = "Кубик Рубика – самая популярная логическая игрушка в мире. Он был изобретен венгерским архитектором, который сам сомневался, сможет ли он это устроить. Игрушка продалась в количестве 300 миллионов экземпляров.";
        ciekawostkiRU[40] = "Южная Африка – это страна, в которой есть 3 столицы: Кейптаун, Претория и Блумфонтейн.";
        ciekawostkiRU[41] = "Африка – самый жаркий континент в мире. Несмотря на этот факт, существует популяция пингвинов, насчитывающая 55 тысяч особей.";
        ciekawostkiRU[42] = "Зимбабве является африканской страной, где инфляция достигла 79,6 млрд. % в 2008 году. После этого события Всемирный Банк заявил, что нет смысла продолжать его контролировать.";
        ciekawostkiRU[43] = "Кукла Барби – самая известная кукла в мире. В магазинах по всему миру одна кукла продается каждые 3 секунды.";
        ciekawostkiRU[44] = "Температура ядра Солнца составляет 12 миллионов <sup>o</sup>C, а его масса составляет 99,86% массы всей солнечной системы.";
        ciekawostkiRU[45] = "Один грамм человеческой ДНК хранит столько информации, сколько 6000 миллиардов компакт-дисков.";
        ciekawostkiRU[46] = "На шее человека столько же шейных позвонков, сколько на шее жирафа. У жирафов они просто длиннее.";
        ciekawostkiRU[47] = "Длина самого большого бассейна  в мире – 1013 м. Бассейн находится на курорте Сан-Альфонсо-дель-Мар в Чили. Его площадь составляет 8 га.";
        ciekawostkiRU[48] = "Самый старый отель в мире – Hoshi Ryokan – расположен в Японии и ему почти 1300 лет. Он же является самой старой работающей компанией в мире.";
        ciekawostkiRU[49] = "Недавние исследования показывают, что число женщин и мужчин на земле практически одинаково. На 100 женщин приходится 107,8 мужчин.";
    }

    /// <summary>
    /// English table: indices 0 to 49, same fact order as PL, RU and GER. No code in this class
    /// reads any of the five tables. They are public fields, so whichever component shows trivia
    /// chooses the array and index.
    /// </summary>
    private void WypelnijCiekawostkiEN()
    {
        // English entries pair metric figures with imperial ones in parentheses, so these strings
        // run longer than the matching PL entries.
        ciekawostkiEN[0] = "The tallest building on earth is currently the BURJ KHALIFA. Its peak reaches 828 meter (2761ft.). This building is 2.5x the size of the Eiffel Tower.";
        ciekawostkiEN[1] = "In a vacuum, the speed of light equals roughly 299 000 km/s (186,282 mph/s). In one second, you would be able to go around earth 7.5 times!";
        ciekawostkiEN[2] = "The tallest human ever recorded measured 272 cm (8, 11 ft.). The average height of a male in Europe is around 180 cm (5, 91 ft.).";
        ciekawostkiEN[3] = "There is 7 billion people on earth,  2.5 billion of which live in China and India.";
        ciekawostkiEN[4] = "The smallest country on earth is the Vatican. Its territory is 50 times smaller than the grounds of Disneyland in Paris.";
        ciekawostkiEN[5] = "The largest country in the world is Russia. Its territory is twice the size of Canada which is the second largest country of the world.";
        ciekawostkiEN[6] = "The diameter of the sun is 1 329 000 km (7 915, 5 miles) it is 109 times bigger than Earth.";
        ciekawostkiEN[7] = "The fastest bird in the world is a Falcon. During its dive, it reaches a speed of 350 km/h (217,5 mph). Which is the same speed as the Boeing AH 64 Apache airplane.";
        ciekawostkiEN[8] = "The strongest jaw in the animal kingdom belongs to the Nile Crocodile. Its jaw power reaches up to 2,2 tonnes (4858 lb).";
        ciekawostkiEN[9] = "Bear seem like a very slow animal. However, it can run at the speed of 65 km/h (40,4 mph), faster than a galloping horse.";
        ciekawostkiEN[10] = "The fastest tennis serve recorded, was performed by Ivo Karlovic. The ball reached a speed of 251 km/h (156 mph). ";
        ciekawostkiEN[11] = "The lowest temperature ever recorded took place in 1983 in Vostok Station, Antarctica. The temperature dropped to -89,2 C (-128,6 F).";
        ciekawostkiEN[12] = "The most expensive material in the world is Californium 252. It is commonly used in medicine and nuclear reactors. Price: $27mln/gr (0,035 oz.).";
        ciekawostkiEN[13] = "The slowest mammal on earth is a Sloth. During a 24-hour period, it sleeps for 15-20 hours. The speed of a sloth is around 0.24 km/h (0,15mph).";
        // As in the PL and RU tables, the long word is letter-spaced so TMP can wrap it.
        ciekawostkiEN[14] = "The longest word in the German language has 64 letters. The word is : R i n d f l e i s c h e t i k e t t i e r u n g s ü b e r w a c h u n g s a u f g a b e n ü b e r t r a g u n g s g e s e t z";
        ciekawostkiEN[15] = "The classic Ferrari F50’s accelerates from 0-100km/h (0-60 mph) in 3.9 sec. In comparison, a Cheetah takes 3 seconds to accelerate to the same speed. ";
        ciekawostkiEN[16] = "London‘s famous clock tower, Big Ben, is 96 meters (315 ft.) tall.  The tallest tree, the Hyperion- evergreen sequoia, Reaches a height of 115 meters! (377 ft.).";
        ciekawostkiEN[17] = "You’d think the city with the most Bridges would be Venice. However, Hamburg has the most bridges.  There are around 2.5 thousand Bridges in Hamburg.";
        ciekawostkiEN[18] = "Tunnel La Manche connects France to Great Britain. It’s situated 45-70 meters below sea level and is 50 km (31 miles) long. Trains are the only way of transport through this tunnel.";
        ciekawostkiEN[19] = "The longest underground train system is in Shanghai. Currently it is 588 km (365 miles) long. By 2020, it is planned to be to 830 km (516 miles) long. Every year 3.4 billion passengers use the Shanghai underground.";
        ciekawostkiEN[20] = "Chess is a game where 2 opponents move their pieces on an 8x8 board. The first 4 moves could be played in 318 billion ways.";
        ciekawostkiEN[21] = "The most populated city on earth is Japan’s capital, Tokyo. Roughly 38.5 million people live there. There are more inhabitants in Tokyo than Austria, Belgium, Greece, Ireland and Norway combined.";
        ciekawostkiEN[22] = "The smallest dog ever recorded was a Polish Chihuahua. As a 3-month-old puppy, it weighed 300 grams (0,66 lbs) and was 6 cm (2,36 inches) tall. It was the size of an average lemon.";
        ciekawostkiEN[23] = "The most widely used language on earth is Chinese. The second one is Spanish and after that, English. There are 6-7 thousand languages used globally.";
        ciekawostkiEN[24] = "The longest working light bulb in the world is found in the town of Livermore, USA. This bulb has been working since 1901. During its life, it was only unscrewed once.";
        ciekawostkiEN[25] = "The steam engine was invented in the 18th century. Today’s nuclear reactors use the same method of producing energy, by starting a turbine using steam.";
        ciekawostkiEN[26] = "Our Galaxy is called the Milky Way and is one of 10 billion galaxies in the universe. There are 300-400 billion stars in the Milky Way.";
        ciekawostkiEN[27] = "The oldest person in the world was an Indonesian man who died in 2017. According to sources, he lived until he was 146 years old.";
        ciekawostkiEN[28] = "The Queen of England can’t be formally accused of crime no matter what she has done, nor can she be called in as a witness.";
        ciekawostkiEN[29] = "The smallest army in the world is the Swiss Guards. it consists of 110 men and works as a papal personal security. Only Swiss, Catholic, single men can join the ranks of the guard.";
        ciekawostkiEN[30] = "The longest river in the world is the Amazon. Its length is 6800 km (4225 miles). It passes through territories of Peru, Colombia and Brazil.";
        ciekawostkiEN[31] = "The highest mountain peak in the world is Mount Everest. It is 8.8 km (5, 45 miles) tall. The highest peak in the solar system is found on Mars. It is mount Olympus and is 21.9 km (13,6 miles) tall.";
        ciekawostkiEN[32] = "Japanese trains are never late. The domestic policy allows a maximum of a 5-minute delay, and is only acceptable in cases of earthquakes reaching a 6 on the Richter scale.";
        ciekawostkiEN[33] = "In Japan, tipping is not common. If you tip, the waiter will chase you down to return your change.";
        ciekawostkiEN[34] = "Only 8% of the world’s wealth is in physical currency. The rest (92% ) is in electronic form. ";
        ciekawostkiEN[35] = "The Philippines is a nation formed of many islands. If you’d visit every individual island, it would take you 20 years. The Philippines consist of 6 thousand islands!";
        ciekawostkiEN[36] = "Cats sleep for 2/3 of the day. This means, that a 9-year-old cat would only have been awake for 3 years of its life.";
        ciekawostkiEN[37] = "Ferrari is a well-known luxury car manufacturer. Ferrari is also the 3rd most common surname in the Italy.";
        ciekawostkiEN[38] = "Studies show that only half of people we see as friends, see us as their friends.";
        ciekawostkiEN[39] = "The Rubik’s cube is the most popular puzzle toy in the world. It was invented by a Hungarian architect who doubted he could ever complete it himself. 300 million Rubiks‘s cubes were sold globally. ";
        ciekawostkiEN[40] = "South Africa is a country with 3 capital cities: Cape Town, Pretoria and Bloemfontein.";
        ciekawostkiEN[41] = "Africa is the hottest continent on planet earth. Despite this, it holds the largest population of penguins, counting 55 thousand penguins.";
        ciekawostkiEN[42] = "Zimbabwe, an African country, reached an inflation rate of 79.6 billion% in 2008. After this event, the IMF (International Monetary Fund) decided to not bother with overseeing its economy.";
        ciekawostkiEN[43] = "Barbie is the most recognisable doll in the world. Barbie dolls are sold every 3 seconds globally!";
        ciekawostkiEN[44] = "The core of the sun’s temperature is 12 million degrees Celsius (30 000 K) , while its weight makes up 99.86% of the entire solar system’s weight.";
        ciekawostkiEN[45] = "1 gram of human DNA holds the same amount of data as 6000 Billion CD’s.";
        ciekawostkiEN[46] = "The Human neck has the same amount of bones as a giraffe’s neck. Giraffe’s necks are simply longer.";
        ciekawostkiEN[47] = "The longest swimming pools is 1013m long and can be found in San Alfonso del Mar Resort, Chile. Its whole size is 8 ha (19,76 acres).";
        ciekawostkiEN[48] = "The oldest hotel in the world- Hoshi Ryokan- can be found in Japan and is nearly 1300 years old. It is the longest running business in the world.";
        ciekawostkiEN[49] = "New studies show that the number of men and women globally is nearly equal. For every 100 women, there are 107,8 men.";
    }

    /// <summary>
    /// German table: indices 0 to 49, same order as PL, RU and EN. GER is both a trivia table and a
    /// code handled by UstawJezyk, so the same string "GER" names both.
    /// </summary>
    private void WypelnijCiekawostkiGER() {
        ciekawostkiGER[0] = "Das grösste Gebäude der Welt ist derzeit das BURJ KHALIFA. Das Gipfel erreicht 828 Meter. Diese Gebäude ist 2,5 mal so groß wie der Eiffelturm.";
        ciekawostkiGER[1] = "In einem Vakuum ist Lichtgeschwindigkeit etwa 299 000 km / s (186.282 mph / s). In einer Sekunde könnte man die Erde 7,5-mal umrunden!";
        ciekawostkiGER[2] = "Der größte jemals gemessene Mensch war 272 cm (8,11 ft.) gross. Die durchschnittliche Körpergröße eines Mannes beträgt in Europa etwa 180 cm (5,91 ft.).";
        ciekawostkiGER[3] = "Es gibt 7 Milliarden Menschen auf der Erde, 2,5 Milliarden von diese Menschen leben in China und Indien.";
        ciekawostkiGER[4] = "Das kleinste Land der Welt ist der Vatikan. Es ist 50 Mal kleiner als Disneyland in Paris.";
        ciekawostkiGER[5] = "Das größte Land der Welt ist Russland. Sein Gebiet ist doppelt so groß wie Kanada, das zweitgrößte Land der Welt.";
        ciekawostkiGER[6] = "Die Sonne hat einen Durchmesser von 1 329 000 km und ist 109 Mal größer als die Erde.";
        ciekawostkiGER[7] = "Der schnellste Vogel der Welt ist ein Falke. Während des Tauchgangs erreicht es eine Geschwindigkeit von 350 km / h. Das ist die gleiche Geschwindigkeit wie das Flugzeug, Boeing AH 64 Apache.";
        ciekawostkiGER[8] = "Der stärkste Kiefer im Tierreich gehört zum Nilkrokodil. Seine Backkraft erreicht 2,2 Tonnen.";
        ciekawostkiGER[9] = "Ein Bär scheint langsames Tier zu sein. Aber es kann mit einer Geschwindigkeit von 65 km / h laufen, schneller als ein galoppierendes Pferd.";
        ciekawostkiGER[10] = "Der schnellste gemessene Tennisaufschlag wurde von Ivo Karlovic durchgeführt. Der Ball erreichte eine Geschwindigkeit von 251 km / h.";
        ciekawostkiGER[11] = "Die niedrigste jemals gemessene Temperatur wurde 1983 in Vostok Station, Antarktis, gemessen. Die Temperatur fiel bis -89,2 C (-128,6 F).";
        ciekawostkiGER[12] = "Das teuerste Material der Welt ist Californium 252. Es wird häufig in der Medizin und in Atomreaktoren verwendet. Preis: $27mln / g (0,035 oz.).";
        ciekawostkiGER[13] = "Das langsamste Säugetier der Welt ist ein Faultier. Während 24 Stunden schläft es 15-20 Stunden. Die Geschwindigkeit eines Faultiers beträgt etwa 0,24 km / h.";
        // Here the long word is one token with no spaces, so TMP has no space to break at inside
        // it. How it fits depends on the wrapping and overflow settings of the label that shows
        // it.
        ciekawostkiGER[14] = "Das längste Wort der deutschen Sprache hat 64 Buchstaben. Das Wort ist Rindfleischetikettierungsüberwachungsaufgabenübertragungsgesetz.";
        ciekawostkiGER[15] = "Der klassische Ferrari F50 beschleunigt in 3,9 Sekunden von 0 auf 100 km / h. Im Vergleich, ein Gepard braucht 3 Sekunden, um auf die gleiche Geschwindigkeit zu beschleunigen.";
        ciekawostkiGER[16] = "Der berühmte Uhrenturm, Big Ben, in London ist 96 Meter gross. Der höchste Baum, der immergrüne Mammutbaum von Hyperion, erreicht eine Höhe von 115 Metern! (377 ft.).";
        ciekawostkiGER[17] = "Man würde denken as die Stadt mit den meisten Brücken wäre Venedig. Jedoch, hat Hamburg die meisten Brücken. In Hamburg gibt es rund 2,5 Tausend Brücken.";
        ciekawostkiGER[18] = "Der Tunnel La Manche verbindet Frankreich mit Großbritannien. Es liegt 45-70 Meter unter dem Meeresspiegel und ist 50 km lang. Züge sind die einzige Transportmöglichkeit durch diesen Tunnel.";
        ciekawostkiGER[19] = "Das längste U-Bahn-System befindet sich in Shanghai. Derzeit ist es 588 km lang. In 2020 soll die Länge 830 km betragen. Jedes Jahr nutzen 3,4 Milliarden Passagiere die U-Bahn von Shanghai.";
        ciekawostkiGER[20] = "Schach ist ein Spiel, bei dem zwei Gegner ihre Steine auf einem 8x8-Brett bewegen. Die ersten vier Züge konnten auf 318 Milliarden Arten gespielt werden.";
        ciekawostkiGER[21] = "Die am meisten besiedelte Stadt der Welt ist die Hauptstadt von Japan, Tokio. Dort leben rund 38,5 Millionen Menschen. In Tokio leben mehr Einwohner als in Österreich, Belgien, Griechenland, Irland und Norwegen zusammen.";
        ciekawostkiGER[22] = "Der kleinste Hund, der jemals gemessen wurde, war ein polnischer Chihuahua. Als er ein 3 Monate alter Welpe war, wog er 300 Gramm und war 6 cm groß. Die gleiche grösse als eine Zitrone.";
        ciekawostkiGER[23] = "Die am häufigsten verwendete Sprache der Welt ist Chinesisch. Der zweite ist Spanisch und danach Englisch. Es gibt weltweit 6-7 Tausend Sprachen.";
        ciekawostkiGER[24] = "Die am längsten funktionierende Glühbirne der Welt befindet sich in der Stadt Livermore, USA. Diese Glühlampe arbeitet schon seit 1901. Während der Leben der briner wurde sie nur einmal herausgeschraubt";
        ciekawostkiGER[25] = "Die Dampfmaschine wurde im 18. Jahrhundert erfunden. Heutige Kernreaktoren nutzen die gleiche Methode der Energieerzeugung, indem sie eine Turbine mit Dampf starten.";
        ciekawostkiGER[26] = "Unsere Galaxie wird Milchstraße genannt und ist eine von 10 Milliarden Galaxien im Universum. Es gibt 300-400 Milliarden Sterne in der Milchstraße.";
        ciekawostkiGER[27] = "Die älteste Person der Welt war ein Indonesier, der in 2017 gestorben ist. Laut Quellen lebte er bis zu 146 Jahre. ";
        ciekawostkiGER[28] = "Die Königin von England kann nicht wegen Verbrechen angeklagt werden und kann auch nicht als Zeuge gerufen werden. ";
        ciekawostkiGER[29] = "Die kleinste Armee der Welt ist die Schweizer Garde. Es besteht aus 110 Männern und arbeitet als päpstliche persönliche Sicherheit. Nur Schweizer, Katholiken, alleinstehende Männer können teilnehmen.";
        ciekawostkiGER[30] = "Der längste Fluss der Welt ist der Amazonas. Seine Länge beträgt 6800 km. Es durchläuft Gebiete in Peru, Kolumbien und Brasilien.";
        ciekawostkiGER[31] = "Der höchste Berg der Welt ist der Mount Everest. Es ist 8,8 km (5, 45 Meilen) groß. Der höchste Gipfel des Sonnensystems befindet sich auf Mars. Es ist Mount Olympus und ist 21,9 km (13,6 Meilen) groß.";
        ciekawostkiGER[32] = "Japanische Züge kommen nie zu spät. Die Innenpolitik erlaubt maximal 5 Minuten Verspätungen und ist nur zulässig, wenn Erdbeben auf der Richterskala eine 6 erreicht.";
        ciekawostkiGER[33] = "In Japan ist Trinkgeld nicht gewöhnlich. Wenn Sie Trinkgeld geben, jagt der Kellner Sie, um Ihrem geld zurückzugeben.";
        ciekawostkiGER[34] = "Nur 8% des weltweiten Vermögens sind in physischer Zahlungsmittel. Der Rest (92%) ist in elektronischer Form.";
        ciekawostkiGER[35] = "Die Philippinen sind eine Nation, die aus vielen Inseln besteht. Wenn Sie jede einzelne Insel besuchen wollen, würde es 20 Jahre dauern. Die Philippinen bestehen aus sechstausend Inseln!";
        ciekawostkiGER[36] = "Katzen schlafen 2/3 des Tages. Das bedeutet, dass eine 9-jährige Katze nur 3 Jahre ihres Lebens wach gewesen wäre.";
        ciekawostkiGER[37] = "Ferrari ist ein bekannter Luxusautohersteller. Ferrari ist auch der dritthäufigste Familienname in Italien.";
        ciekawostkiGER[38] = "Studien zeigen, dass nur die Hälfte der Menschen, die wir als Freunde betrachten, betrachten uns auch als Freunde.";
        ciekawostkiGER[39] = "Der Zauberwürfel ist das beliebteste Puzzlespiel der Welt. Es wurde von einem ungarischen Architekt erfunden, der bezweifelte selber ob er jemals die Zauberwürfel fertig macht. 300 Millionen ZauberWürfeln wurden weltweit verkauft.";
        ciekawostkiGER[40] = "Südafrika ist ein Land mit 3 Hauptstädten: Kapstadt, Pretoria und Bloemfontein.";
        ciekawostkiGER[41] = "Afrika ist der heißeste Kontinent der Erde. Trotzdem leben 55 Tausend, die größte Bevölkerung von Pinguinen, dort.";
        ciekawostkiGER[42] = "Simbabwe, ein afrikanisches Land, erreichte in 2008 eine Inflationsrate von 79,6 Milliarden%. Nach diesem Ereignis beschloss der IWF (Internationaler Währungsfonds), die Wirtschaft nicht zu beaufsichtigen";
        ciekawostkiGER[43] = "Barbie ist die bekannteste Puppe der Welt. Barbie-Puppen werden alle 3 Sekunden weltweit verkauft!";
        ciekawostkiGER[44] = "Der Kern der Sonnentemperatur liegt bei 12 Millionen Grad Celsius (30 000 K), gleichzeitig ist sein Gewicht 99,86% des gesamten Sonnensystems.";
        ciekawostkiGER[45] = "1 Gramm menschliche DNA enthält die gleiche Datenmenge wie 6000 Milliarden CDs.";
        ciekawostkiGER[46] = "Der menschliche Hals hat genauso viel Knochen wie der Hals einer Giraffe Giraffenhälse sind einfach länger.";
        ciekawostkiGER[47] = "Das längste Schwimmbad ist 1013 m lang und befindet sich im San Alfonso del Mar Resort in Chile. Seine Gesamtgröße beträgt 8 ha.";
        ciekawostkiGER[48] = "Das älteste Hotel der Welt - Hoshi Ryokan - befindet sich in Japan und ist fast 1300 Jahre alt. Es ist das am längsten laufende Geschäft der Welt.";
        ciekawostkiGER[49] = "Neue Studien zeigen, dass die Anzahl der Männer und Frauen weltweit nahezu gleich ist. Für jede 100 Frauen gibt es 107,8 Männer.";
    }

    /// <summary>
    /// Spanish table, filled at Start like the others. UstawJezyk has no "ESP" branch, so passing
    /// "ESP" there changes no label even though this table exists. Index 0 holds the same fact as
    /// index 0 of the other four tables.
    /// </summary>
    private void WypelnijCiekawostkiESP(){
        // Like the EN and GER entries, these strings give imperial values in parentheses after
        // metric ones.
        ciekawostkiESP[0] = "Presentemente, El edificio mas alto del mundo es el BURJ KHALIFA. Su punto mas alto alcanza un record de 828 metros (276 pies). Es estimadoo que es 2.5 veces el tamaño de la Torre Eifel.";
        ciekawostkiESP[1] = "La velocidad de la Luz equivalen a casi 299 000 kilometros por Segundo (186,282 mph/s). Equivaliendo a dar la vuelta al mundo 7.5 veces en un Segundo.";
        ciekawostkiESP[2] = "El ser Humano mas a lot del mundo ha medido 272 cm (8,11 pies). El average europeo de un Hombre es de alrededor de 180cm (5,91 pies).";
        ciekawostkiESP[3] = "Actualmente hay un estimado de 7 billones de habitantes en el mundo. Cuyo 2.5 Billones de ellos son provinientes de China e India";
        ciekawostkiESP[4] = "El pais mas pequeño del mundo es el Vaticano. Cuyo territorio mide 50 veces menos que todo el area de Disneyland Paris.";
        ciekawostkiESP[5] = "Con un territorio de casi del doble de Canada, Russia se interpone como el Pais mas extenso del mundo.";
        ciekawostkiESP[6] = "El Diametro del Sol equivale a 1, 329, 00 KM (7, 915, 5 millas) y es 109 veces mas grande que el diametro de la tierra.";
        ciekawostkiESP[7] = "El ave mas veloz del mundo es el “falcon”. En su caida libre, su velocidad alcanza has 350 kilometros/h (217,5 millas/h). Equivale a la misma velocidad de un avion BOEING AH64 Apache.";
        ciekawostkiESP[8] = "En el ambito del Reino Animal, las mandibulas mas Fuertes provienen del Cocodrilo del Nile. La fuerza generada por cuya alcanza hasta 2,2 toneladas (4858 libras)";
        ciekawostkiESP[9] = "Aunque un Oso se mira que es bien lento. Puede alcanzar velocidades de 65 km/h (40,4 mph). Sorprendentemente mas rapido que un caballo en Galope.";
        ciekawostkiESP[10] = "El Saque de tennis mas rapido del mundo ha sido del tennista Ivo Karlovic. Con la pelota alcanzando un nivel de velocidad de 251 km/h (156 mph)";
        ciekawostkiESP[11] = "La temperatura mas baja que se ha grabado en la vida. Tomo parte en 1983 en una parte de antartica conocida como Wostok Station. La temperature cayo bor debajo de los -89,2 C (-128,6 F)";
        ciekawostkiESP[12] = "El material mas caro del mundo es Californium 252. Es typicamente usado para fines de medicina y reactores nucleares. Su precio equivale a $27 mln/gr (0,035 oz).";
        ciekawostkiESP[13] = "El mamífero mas lento del mundo es el Oso perezoso. En un lapso de 24 horas duerme entre 15 a 20 horas. Su velocidad alcanza alrededor de 0,24 km/h (0,15 mph).";
        ciekawostkiESP[14] = "La palabra mas larga en Aleman contiene 64 letras. La palabra es: R i n d f l e i s c h e t i k e t t i e r u n g s ü b e r w a c h u n g s a u f g a b e n ü b e r t r a g u n g s g e s e t z .";
        ciekawostkiESP[15] = "Un Ferrari F50 Classico obtiene una velocidad de 0 a 100 km/h en 3.9 segundos. En comparacion a un Cheetah le toma solamente 3.";
        ciekawostkiESP[16] = "La torre de Reloj de Londres ‘Big Ben’ tiene una altura de 96 metros (315 pies). El arbol mas alto del mundo es el Hyperion-evergreen sequoia. Alcanza una altura de 115 metro (377 pies).";
        ciekawostkiESP[17] = "Se pensaria que la mayor cantidad de puentes se podria encontrar en Venecia. Aunque eactualmente la ciudad con el numero mas alto de puentes es esa de Hamburgo en Alemania. Con un estimado de 2.5 mil puentes.";
        ciekawostkiESP[18] = "El tunnel ‘La Manchu’ se encarga de connectar Gran Bretaña con Francia. Se encuentra a 45-75 metro debajo del nivel del mar. Y su recorrido alcanza a 50 km (31 millas). El unico medio de transportacion por el tunnel es un Tren.";
        ciekawostkiESP[19] = "El Sistema de metro mas extensor del mundo esta situado en Shanghai, China. Surecorrido es de 588 km. Es estimado que para el 2020 incrementara a un estimado de 830 km. Alrededor de 3.4 billones de pasageros usan el metro annualmente.";
        ciekawostkiESP[20] = "El juego de ajedrez, consiste en 2 personas moviendo sus peones en una tabla de 8x8. COnsideremos que la coplejidad del juego alcanza a fines que tan solo con las primeras 4 movidas del juego pueden ser jugadas en 318 billones de maneras.";
        ciekawostkiESP[21] = "La ciudad mas populada del mundo es la capital de Japon, Tokyo. Alrededor de 38.5 billones de personas viven en la Isla. Estamas opulada,que todos los inhabitants de los paises de Austria, Belgica, Grecia, Irelanda I Noruega combinados!";
        ciekawostkiESP[22] = "El perro mas pequeño grabado del mundo fue un un Chihuahua polaco. Con tan solo 3 meses de vida media 6 cm y pesaba 300 gramos (0,66 libras). En perespectiva como el tamaño de un limon.";
        ciekawostkiESP[23] = "La lengua mas usada en el mundo es el Chino. Seguida por el español subsequente el Ingles. Hay un estimado de 6-7 mil lenguas en uso en el mundo.";
        ciekawostkiESP[24] = "El bombillo de luz con mayor record de vida se encuentra en una ciudad de Livermore Estados Unidos. El bombillo esta en uso desde 1901. Durante su uso, solo ha sido enroscado una sola vez.";
        ciekawostkiESP[25] = "El motor a base de Vapor fue creado en Siglo XVIII.Hoy los reactores nucleares todavian usan de base el mismo metodo para generar energia.";
        ciekawostkiESP[26] = "Nuestra galaxia es conocida como Milky Way y solo es una de 10 billones de galaxias conocidas en el universe. Solo en el milky way hay u aproximado de de 300-400 billones de estrellas";
        ciekawostkiESP[27] = "La persona mas vieja del mundo era un hombre de Indonesia quien murio en el 2017. Segun fuentes vivio hasta los 146 años";
        ciekawostkiESP[28] = "La armada mas pequeño del mundo es la Swiss Guard.  Consite de solo 110 hombes cuyo trabajo es proteger al Papa.";
        ciekawostkiESP[29] = "El rio mas extenso del mundo es el Amazonas. Tane extenso que pasa por Peru, Colombia, y Brazil.";
        ciekawostkiESP[30] = "Los trenes Japoneses nunca estan tarde. Por policy solo pueden extender su tiempo hasta 5 minutos de tardanza.";
        ciekawostkiESP[31] = "";
        ciekawostkiESP[32] = "";
        ciekawostkiESP[33] = "";
        ciekawostkiESP[34] = "";
        ciekawostkiESP[35] = "";
        ciekawostkiESP[36] = "";
        ciekawostkiESP[37] = "";
        ciekawostkiESP[38] = "";
        ciekawostkiESP[39] = "";
        ciekawostkiESP[40] = "";
        ciekawostkiESP[41] = "";
        ciekawostkiESP[42] = "";
        ciekawostkiESP[43] = "";
        ciekawostkiESP[44] = "";
        ciekawostkiESP[45] = "";
        ciekawostkiESP[46] = "";
        ciekawostkiESP[47] = "";
        ciekawostkiESP[48] = "";
        ciekawostkiESP[49] = "";

    }

}
