using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using UnityEngine.Advertisements;

public class GameController : MonoBehaviour {

    public static GameController ins = null;

    //// USTAWIENIA GRY, PUNKTY ////
    [Header("INFORMACJE GRY")]
    public int iloscZyc = 5;               // Ilosc zyc zaladowanych do gry
    public LevelButton aktywnyPoziom;       // Aktualny poziom (z wybranego przycisku poziomu) przekazywany przez prefaba "przyciskPoziomu"
    public float czasGry;                   // Zmienna obiculajaca czas gry
    public float czasSkonczonejGry;         // Zmienna przyjmujaca wartosc z 'czasGry', aby zachowac czas danej rozgrywki
    public int wykorzystanychPodpowiedzi;   // Ilosc wykorzystanych podpowiedzi
    public int podprawnychOdpowiedzi;       // Ilosc prawdilowo odgadnietych odpowiedzi
    public int zmniejszeniaPunktow;         // Ile tracimy punktow za bledy, czas i podpowiedzi
    public bool zmniejszeniePunktow1;       // Do odejmowania punktow co 30 sekund
    public bool zmniejszeniaPunktow2;       // Do odejmowania punktow jezeli przekroczymy 1 min
    public bool zmniejszeniaPunktow3;       // Do odejmowania punktow jezeli przekroczymy 2 min
    public bool zmniejszeniePunktow4;       // Do odejmowania punktow jezeli przekroczymy 4 min gry
    public int punkty;                      // Ilosc zdobytych punktow

    public int procentyZyc;                 // Ile procent punktow jest za zachowane zycia
    public int procentCzasu;                // Ile procent punktow jest za czas
    public int procentyPodpowiedzi;         // Ile procent punktow jest za wykorzystane podpowiedzi
    public bool moznaZaznaczac;             // Blokada odpowiedzi na chwile po zaznaczeniu bledu lub podpowiedzi
    public bool pokazujCzyWiesz;            // Co dwa levele pokazuje okno "czy wiesz ze", pobiera info z ustawien gry
    public GameObject aktywnyPanel;         // Panel ktory pokazuje obrazek z aktualnego poziomu, wykorzystywany do bonusowych efektow na poziomie
    public int bonusNr;                     // Ilosc aktualnie znalezionych bonusowych obrazkow oraz ikonek na liscie bonusow
    public bool bonusReklZalad;             // Zmienna regulujaca czy reklama bonusowa jest zaladowana

//// USTAWIENIA GRACZA ////
    [Header("USTAWIENIA GRACZA")]
    public int ustMuzyka;                   // Ustawienie przelacznika 'muzyka w tle'
    public int ustSfx;                      // Ustawienie przelacznika 'Dzwieki w grze'
    public int ustWibracje;                 // Ustawienie przelacznika 'wibracje przy bledzie'
    public string ustJezyk;                 // Ustawienie aktywnego jezyka aplikacji

//// USTAWIENIA GRY ////
    [Header("USTAWIENIA GRY")]
    public bool liczBledy;                  // Wlacza sprawdzanie bledow w odpowiedziach. Wykorzystywane tylko jezeli wyskakuje panel potwerdzenia
    public Vector2 pozDotkniecia0;          // Zmienna pobiera pierwsza pozycje dotkniecia, wykorzystywane by sprawdza sie wskaznik odpowiedzi - blad. Dzieki temu nie da sie delikatnie przesuna paska w odpowiedzi z bledem
    public bool prezent1wysw = false;       // Zmienna sprawdza czy prezent numer 1 jest juz wyswietlany
    public bool prezent2wysw = false;       // Zmienna sprawdza czy prezent numer 2 jest juz wyswietlany
    public bool prezent3wysw = false;       // Zmienna sprawdza czy prezent numer 3 jest juz wyswietlany
    public bool prezent4wysw = false;       // Zmienna sprawdza czy prezent numer 4 jest juz wyswietlany
    public bool prezent5wysw = false;       // Zmienna sprawdza czy prezent numer 5 jest juz wyswietlany

//// PRZYCISKI UDOSTEPNIANIA ////
    [Header("PRZYCISKI UDOSTĘPNIANIA")]
    public bool pokazShareGlowny;           // Czy pokazywac przycisk share na panelu glownym
    public bool pokazShareWygrana;          // Czy pokazywac przycisk share na panelu wygranej
    public bool pokazSharePrzegrana;        // Czy pokazywac przycisk share na panelu przegranej

    // INFORAMCJE O BONUSIE //
    [Header("INFORAMCJE O BONUSIE")]
    public int bonus1poz = 17;
    public int bonus2poz = 37;
    public int bonus3poz = 57;
    public int bonus4poz = 77;
    public int bonus5poz = 82;

    //// USTAWIENIA OCENIANIA ////
    [Header("PANEL OCENY GRY")]
    public int[] poziomWyswOceny = new int[5]; // Przy tej iloscie zdobytych punktow pokaze sie panel oceny gry
    private string[] roznica = new string[5];

    /////////MODYFIKACJE GRY//////////
    private GameObject blad1;               // Objekt bledu
    private GameObject blad2;               // Objekt bledu
    private GameObject blad3;               // Objekt bledu od bonusu
    private GameObject okoGorne;            // Objekt oka podpowiedzi na panelu gornym
    private GameObject okoDolne;            // Objekt oka podpowiedzi na panelu dolnym
    private int nrOdp;                      // Pobor nr odpowiedzi z ilu beda mozliwe do odgadniecia
    private Vector2 pozycjaRoznicy;


    private void Awake() {
        // Each Awake overwrites the static reference, so the last instance to wake is the one
        // other scripts reach through ins.
        ins = this;
    }

    void Start () {
        // Settings must be read before UstawieniaPoczatkowe, because that method turns background
        // music on or off from ustMuzyka. Action 0 only reads, and every -1 or null argument means
        // "leave unchanged".
        UstawieniaGry(0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, null);
        UstawieniaPoczatkowe();
        moznaZaznaczac = true;
    }
	
	void Update () {
        // These three checks run every frame. The marks and hint eyes are removed by watching
        // their animator state, not by a timer.
        UsunBledy();
        UsunPodpowiedzi();
        ProceduraPrzyciskWstecz();
    }

//// WYWOLANIE PANELI NA EKRANIE GLOWNYM ////
    private void UstawieniaPoczatkowe() {
        GameArchitecture.ins.panelGlowny.SetActive(true);
        GameArchitecture.ins.panelPotwierdzenie.SetActive(false);
        GameArchitecture.ins.panelPoziomow.SetActive(false);
        GameArchitecture.ins.panelGry.SetActive(false);
        GameArchitecture.ins.panelUstawienia.SetActive(false);
        GameArchitecture.ins.panelZakoczenie.SetActive(false);
        // Stored values are 0 or 1, so any non-zero value counts as music on.
        AudioManager.ins.MuzykaWtle(Convert.ToBoolean(ustMuzyka));
        PrzyciskiShare();
    }

    // Wylaczanie wyswietlania przyciskow share jezeli aplikacja nie bedzie udostepniana w sklepie
    private void PrzyciskiShare() {
        GameArchitecture.ins.btnShareGlowny.SetActive(pokazShareGlowny);
        GameArchitecture.ins.btnShareWygrana.SetActive(pokazShareWygrana);
        GameArchitecture.ins.btnSharePrzegrana.SetActive(pokazSharePrzegrana);
    }

    // Procedura po nacisnieciu przycisku wyjcia z gry
    public void WyjdzZgry() {
        RatingManager.ins.zakoczGre = true;
        RatingManager.ins.PokazPanelOceny();
    }

//// USTAWIENIA GRY ORAZ CZYTANIE Z PAMIECI TELEFONU ////
    public void UstawieniaGry(int akcja, int muzyka, int sfx, int wibracje, int zycia, int bonusNumer, int bonus1wys, int bonus2wys, int bonus3wys, int bonus4wys, int bonus5wys, int ocena, string jezyk) {
        // Sprawdza czy w systemie istnieje juz cos pod ta nazwa
        bool muzykaKey = PlayerPrefs.HasKey("ustMuzyka");
        bool sfxKey = PlayerPrefs.HasKey("ustSfx");
        bool wibracjeKey = PlayerPrefs.HasKey("ustWibracje");
        bool zyciaKey = PlayerPrefs.HasKey("ustZycia");
        bool jezykKey = PlayerPrefs.HasKey("ustJezyk");

        bool pierwszeUruchomieniePliku = false;
        // Defaults are written only when none of these five keys exist. If some keys exist and
        // others are missing, nothing is written, and the missing ones read back as PlayerPrefs
        // defaults (0 or an empty string).
        if (!muzykaKey && !sfxKey && !wibracjeKey && !zyciaKey && !jezykKey) {
            pierwszeUruchomieniePliku = true;
        } else {
            pierwszeUruchomieniePliku = false;
        }

        // Jezeli pusto -> wprowadze wartosci domyslne
        if (pierwszeUruchomieniePliku == true) {
            PlayerPrefs.SetInt("ustMuzyka", 1);         // ON
            PlayerPrefs.SetInt("ustSfx", 1);            // ON
            PlayerPrefs.SetInt("ustWibracje", 1);       // ON
            PlayerPrefs.SetInt("ustZycia", 5);          // 5
            PlayerPrefs.SetInt("pokazCzyWiesz", 1);
            PlayerPrefs.SetInt("ustBonus", 0);          // 0 Ilosc znalezionych obrazkow bonusowych
            PlayerPrefs.SetInt("bonus1wys", 0);         // 0 Czy prezent zostal pokazany
            PlayerPrefs.SetInt("bonus2wys", 0);         // 0 Czy prezent zostal pokazany
            PlayerPrefs.SetInt("bonus3wys", 0);         // 0 Czy prezent zostal pokazany
            PlayerPrefs.SetInt("bonus4wys", 0);         // 0 Czy prezent zostal pokazany
            PlayerPrefs.SetInt("bonus5wys", 0);         // 0 Czy prezent zostal pokazany
            // The default of 1 makes RatingManager.wyswietlaj true on the first start.
            PlayerPrefs.SetInt("ocena", 1);             // 0 Jezeli gracz kliknal ocen i aplikcaja na google 1 Jezeli kliknal zadam pytanie 2 Jezeli gracz kliknal odrzuc
            PlayerPrefs.SetString("ustJezyk", "EN");    // EN
        }

        // Odczytuje poszczegolne ustawienia gry
        if (akcja == 0) {
            
            // Odczyt ustawien
            ustMuzyka = PlayerPrefs.GetInt("ustMuzyka");
            ustSfx = PlayerPrefs.GetInt("ustSfx");
            ustWibracje = PlayerPrefs.GetInt("ustWibracje");
            iloscZyc = PlayerPrefs.GetInt("ustZycia");
            // bonusNr is loaded here only. Saving "ustBonus" under action 1 does not update the
            // field.
            bonusNr = PlayerPrefs.GetInt("ustBonus");
            prezent1wysw = Convert.ToBoolean(PlayerPrefs.GetInt("bonus1wys"));
            prezent2wysw = Convert.ToBoolean(PlayerPrefs.GetInt("bonus2wys"));
            prezent3wysw = Convert.ToBoolean(PlayerPrefs.GetInt("bonus3wys"));
            prezent4wysw = Convert.ToBoolean(PlayerPrefs.GetInt("bonus4wys"));
            prezent5wysw = Convert.ToBoolean(PlayerPrefs.GetInt("bonus5wys"));
            RatingManager.ins.wyswietlaj = Convert.ToBoolean(PlayerPrefs.GetInt("ocena"));
            string jezykActive = PlayerPrefs.GetString("ustJezyk");
            int pokazCzyWiesz = PlayerPrefs.GetInt("pokazCzyWiesz");
            pokazujCzyWiesz = Convert.ToBoolean(pokazCzyWiesz);

            // Ustawienia graficzne przelacznikow
            Sprite przeOn = GameArchitecture.ins.ikonkaOn;
            Sprite przeOff = GameArchitecture.ins.ikonkaOff;

            if (ustMuzyka == 1) {
                GameArchitecture.ins.przelacznikMuzyka.sprite = przeOn;     // ikona On
            } else {
                GameArchitecture.ins.przelacznikMuzyka.sprite = przeOff;    // ikona Off
            }
            if (ustSfx == 1) {
                GameArchitecture.ins.przelacznikSfx.sprite = przeOn;        // ikona On
            } else {
                GameArchitecture.ins.przelacznikSfx.sprite = przeOff;       // ikona Off
            }
            if (ustWibracje == 1) {
                GameArchitecture.ins.przelacznikWibracje.sprite = przeOn;   // ikona On
            } else {
                GameArchitecture.ins.przelacznikWibracje.sprite = przeOff;  // ikona Off
            }

            // Ustawienie jezyka języka
            LanguageManger.ins.UstawJezyk(jezykActive); 

        } else if (akcja == 1) {

            // Zapisuje parametry gry
            if (muzyka != -1) {
                PlayerPrefs.SetInt("ustMuzyka", muzyka);
                ustMuzyka = muzyka;
            }

            if (sfx != -1) {
                PlayerPrefs.SetInt("ustSfx", sfx);
                ustSfx = sfx;
            }

            if (wibracje != -1) {
                PlayerPrefs.SetInt("ustWibracje", wibracje);
                ustWibracje = wibracje;
            }

            if (zycia != -1) {
                PlayerPrefs.SetInt("ustZycia", zycia);
                iloscZyc = zycia;
            }

            if (bonusNumer != -1) {
                PlayerPrefs.SetInt("ustBonus", bonusNumer);
            }

            if (bonus1wys != -1) {
                // Convert.ToInt16 throws an OverflowException for values outside the short range.
                // The bonus flags are expected to be 0 or 1.
                int wartosc = Convert.ToInt16(bonus1wys);
                PlayerPrefs.SetInt("bonus1wys", wartosc);
            }
            if (bonus2wys != -1) {
                int wartosc = Convert.ToInt16(bonus2wys);
                PlayerPrefs.SetInt("bonus2wys", wartosc);
            }

            if (bonus3wys != -1) {
                int wartosc = Convert.ToInt16(bonus3wys);
                PlayerPrefs.SetInt("bonus3wys", wartosc);
            }

            if (bonus4wys != -1) {
                int wartosc = Convert.ToInt16(bonus4wys);
                PlayerPrefs.SetInt("bonus4wys", wartosc);
            }

            if (bonus5wys != -1) {
                int wartosc = Convert.ToInt16(bonus5wys);
                PlayerPrefs.SetInt("bonus5wys", wartosc);
            }

            if (ocena != -1) {
                PlayerPrefs.SetInt("ocena", ocena);
            }

            // Zapisuje wybrany jezyk
            if (jezyk != null) {
                PlayerPrefs.SetString("ustJezyk", jezyk);
                ustJezyk = jezyk;
            }

        }

        // The save runs for every action, including a read, so the first-run defaults are also
        // written to storage here.
        PlayerPrefs.Save();
    }

    public void PozycjaDotkniecia0() {
        // This reads touch 0 without checking touchCount, so it must only be called while a touch
        // is active.
        pozDotkniecia0 = Input.GetTouch(0).position;
    }

//// Blad wskazania odpowiedzi ////
    public void BladWskazania(int nrPanelu) {
        // Sprawdzam czy pasek przesunal sie choc troche od miejsca dotkniecia. Dzieki temu podczas przesuwania paska wskazania odp z bledem nie pojawi sie blad w kodzie
        if(Input.touchCount == 1) {
            Vector2 pozDotGoru = Input.GetTouch(0).position;
            if(pozDotGoru == pozDotkniecia0) {
                // Counting is armed only after a 0.6 s delay, so the release that ends a vertical
                // scroll does not register as a wrong answer.
                StartCoroutine(LiczBledy());
            }
        }
        // Oznaczam dwa obiekty bledu i sprawdzam na ktorym panelu nastapila proba zaznaczenia bledu
        if (moznaZaznaczac == true && liczBledy == true) {

            if (ustWibracje == 1) {
                Handheld.Vibrate();
            }
            AudioManager.ins.OdpZla();

            GameObject panel = GameArchitecture.ins.panelGry;
            GameObject panelGorny = GameArchitecture.ins.panelGorny;
            GameObject panelDolny = GameArchitecture.ins.panelDolny;
            GameObject panelBonus = GameArchitecture.ins.panelBonusGrafika;
            GameObject odpBlad = GameArchitecture.ins.odpBlad;
            
            // Panel 2 is the bonus image. A mark appears there only while the bonus countdown
            // still has time left; otherwise nothing is created, but the sound, the vibration and
            // the lock below still happen.
            if(nrPanelu == 2) {
                if (PanelBonus.ins.czasPozostaly > 0) {
                    blad3 = Instantiate(odpBlad);
                    RectTransform blad3RectTr = blad3.GetComponent<RectTransform>();
                    blad3RectTr.sizeDelta = WymiarWskali(0.087f);
                    // Zoom is reset after the mark is added to the bonus panel, and the bonus
                    // image button is disabled until the mark is cleared.
                    blad3.transform.SetParent(panelBonus.transform);
                    ZoomManager.ins.ResetujSkale(false);
                    PanelBonus.ins.btnObraz.interactable = false;
                }
            } else {
                // Wrong taps on the game image create two marks, one for the upper picture and one
                // for the lower, so the player sees the spot on both.
                blad1 = Instantiate(odpBlad);
                blad2 = Instantiate(odpBlad);
                RectTransform blad1RectTr = blad1.GetComponent<RectTransform>();
                blad1RectTr.sizeDelta = WymiarWskali(0.087f);
                RectTransform blad2RectTr = blad2.GetComponent<RectTransform>();
                blad2RectTr.sizeDelta = WymiarWskali(0.087f);
                blad1.transform.SetParent(panelGorny.transform);
                blad2.transform.SetParent(panelDolny.transform);
            }

            if (nrPanelu == 0) {
                // The world position of the tap is set on the mark of the touched panel. Its
                // resulting local position is then copied to the twin, so both sit at the same
                // spot relative to their own panel. The copy must happen before either mark is
                // moved to another parent.
                blad1.transform.position = Input.mousePosition;
                blad2.transform.localPosition = blad1.transform.localPosition;
                pozycjaRoznicy = blad1.transform.localPosition;
            } else if (nrPanelu == 1) {
                blad2.transform.position = Input.mousePosition;
                blad1.transform.localPosition = blad2.transform.localPosition;
                pozycjaRoznicy = blad2.transform.localPosition;
            } else if(blad3) {
                blad3.transform.position = Input.mousePosition;
                PanelBonus.ins.ZlaOdpowiedzKrok();
            }

            // The marks are moved to the shared game panel only after positioning, so they keep
            // their screen spots but are no longer children of the two image panels. Only here, on
            // the main images, does a wrong tap cost a life.
            if (nrPanelu != 2) {
                blad2.transform.SetParent(panel.transform);
                blad1.transform.SetParent(panel.transform);
                Zycie(0);
            }
            // Input stays locked until UsunBledy sees the end animation state and destroys the
            // marks.
            moznaZaznaczac = false;
        }

    }

    // Robie opoznienie na wlaczenie klikania na przycisk odpowiedzi aby nie wyskakiwaly bledy kodu podczas przewijania w pionie
    IEnumerator LiczBledy() {
        yield return new WaitForSeconds(0.6f);
        liczBledy = true;
    }

    private void UsunBledy() {
        // blad1 has priority. When both kinds of mark exist, only blad1's animator is watched, but
        // both kinds are destroyed together.
        if (blad1 || blad3) {
            GameObject bladAnimacja = null;
            if (blad1) {
                bladAnimacja = blad1;
            } else if (blad3) {
                bladAnimacja = blad3;
            }
            Animator bladAni = bladAnimacja.GetComponentInChildren<Animator>();
            // The state is matched by its full "layer.state" name. Renaming the layer or state in
            // the animator stops the marks from ever being removed.
            if (bladAni.GetCurrentAnimatorStateInfo(0).IsName("Warstwa0.animOdpZlaKoniec")) {
                if (blad1) {
                    Destroy(blad1);
                    Destroy(blad2);
                }
                if (blad3) {
                    Destroy(blad3);
                }
                
                moznaZaznaczac = true;

                // Zegnar gre z przegrana jezeli liczba zyc spadnie do 0
                if (iloscZyc == 0) {
                    // The game is lost only after the mark animation ends. The short Invoke delay
                    // lets the last heart update show first.
                    Invoke("ZakoczPoziomZprzegrana", 0.5f);
                }
            }
        }
    }

////  Podpowiedz odpowiedzi ////
    private void UsunPodpowiedzi() {
        if (okoGorne) {
            Animator okoAni = okoGorne.GetComponentInChildren<Animator>();
            // Both eyes are destroyed together once the upper eye reaches its end state, and input
            // is unlocked again.
            if (okoAni.GetCurrentAnimatorStateInfo(0).IsName("Warstwa0.animOkoEnd")) {
                Destroy(okoGorne);
                Destroy(okoDolne);
                moznaZaznaczac = true;
            }
        }


    }

// PROCEDURY PO ODGADNIECIU PRAWDILOWEJ ODPOWIEDZI ////
    // Sprawdzenie ilosci zyc // 
    public int Zycie(int akcja) {
        // Zapalenie i odjecie serca podczas gry
        if (akcja == 1) {          // Gdy poprawna odpowiedz
            // Lives are kept between 0 and 5. Any other action value just redraws the hearts and
            // saves the current count.
            if (iloscZyc < 5) {
                iloscZyc++;
            }
        } else if (akcja == 0) {   // Gdy zla odpowiedz
            if (iloscZyc > 0) {
                iloscZyc--;
            }
        }

        // Referencja serc
        Animator serce1 = GameArchitecture.ins.serce1;
        Animator serce2 = GameArchitecture.ins.serce2;
        Animator serce3 = GameArchitecture.ins.serce3;
        Animator serce4 = GameArchitecture.ins.serce4;
        Animator serce5 = GameArchitecture.ins.serce5;
        Animator[] serceKontener = { serce1, serce2, serce3, serce4, serce5 };

        // Ustawienie serc przy odgadnieciu lub niepowodzeniu ustawienie serc w zaleznosci od posiadanej ilosci
        for(int i=0; i<5; i++) {
            // Hidden hearts are skipped. Heart i stays lit while iloscZyc > i; for example, 3
            // lives light hearts 0 to 2.
            if(serceKontener[i].gameObject.activeSelf == true) {
                if (iloscZyc > i) {
                    serceKontener[i].SetBool("on", true);
                } else {
                    serceKontener[i].SetBool("on", false);
                }
            }
        }

        // The count is saved on every change, so lives carry over between sessions and levels.
        UstawieniaGry(1, -1, -1, -1, iloscZyc, -1, -1, -1, -1, -1, -1, -1, null);
        return iloscZyc;
    }

    // Sprawdzenie ilosci odgadnietych odpowiedzi //
    public int OdpowiedzCheck() {
        podprawnychOdpowiedzi++;
        Animator odp1 = GameArchitecture.ins.odpCheck1;
        Animator odp2 = GameArchitecture.ins.odpCheck2;
        Animator odp3 = GameArchitecture.ins.odpCheck3;
        Animator odp4 = GameArchitecture.ins.odpCheck4;
        Animator odp5 = GameArchitecture.ins.odpCheck5;
        Animator[] odpKontener = { odp1, odp2, odp3, odp4, odp5 };
        // Sprawdzam kolejne odpowiedzi i przestawiam ich stan na gotowy
        for (int i = 0; i < 5; i++) {
                // Ticks are turned on, never off. With 3 correct answers, ticks 0 to 2 show "ok".
                if (i < podprawnychOdpowiedzi) {
                    odpKontener[i].SetBool("ok", true);
                }
        }        
        // Jezeli odpowiedzi zakonczone to zakocz gre sukcesem
        if (podprawnychOdpowiedzi == 5) {
            Button pnlGornyBtn = GameArchitecture.ins.panelGorny.GetComponent<Button>();
            Button pnlDolnyBtn = GameArchitecture.ins.panelDolny.GetComponent<Button>();
            pnlGornyBtn.interactable = false;
            pnlDolnyBtn.interactable = false;
            Invoke("ZakoczPoziomZsukcesem", 0.5f);
        }

        return podprawnychOdpowiedzi;
    }

    void ZakoczPoziomZsukcesem() {
        ZakonczPoziom(true);
    }

    void ZakoczPoziomZprzegrana() {
        ZakonczPoziom(false);
    }

    // Zakoczenie poziomu
    public bool ZakonczPoziom(bool zaliczony) {
        ZoomManager.ins.ResetujSkale(true);
        // Zatrzymanie licznika
        PanelGry.ins.uruchomTimer = false;

        // Po ukonczeniu obrazka
        if (zaliczony) {

            // Example: 4 lives and 15 penalty points give 25 + 20 - 15 = 30. The result never
            // drops below 5.
            punkty = 25;                                            // Punkty za rozwiazanie
            punkty = punkty + (iloscZyc * 5);                       // Punkty za zachowane zycia
            punkty = punkty - zmniejszeniaPunktow;                  // Punkty za czas rozwiazywania

            if (punkty < 5) {
                punkty = 5;                                         // Minimalna ilosc punktow do awansowania na kolejny poziom
            }

            // Procenty punktowe podsumowania
            procentyZyc = (iloscZyc) * 20;

            procentCzasu = 100;
            // The bands use whole minutes and seconds. Example: 25 s gives 100, 45 s gives 80, 75
            // s gives 60, and 130 s gives 40. Minutes are taken modulo 60, so after an hour the
            // bands start again.
            if ((int)(czasGry % 60) <= 30 && ((int) (czasGry / 60) % 60) < 1) {
                //Czas do 0:30
                procentCzasu = 100;
            }
            if ((int)(czasGry % 60) > 30 && ((int) (czasGry / 60) % 60) < 1) {
                //Czas do 0:30 - 1:00
                procentCzasu = 80;
            }
            if (((int) (czasGry / 60) % 60) == 1) {
                // Czas do 1:00 - 2:00
                procentCzasu = 60;
            }
            if (((int) (czasGry / 60) % 60) > 1) {
                // Czas powyzej 2:00
                procentCzasu = 40;
            }

            // Each hint takes away 20%: 2 hints give 60. Five or more hints give 0 after the clamp
            // below.
            procentyPodpowiedzi = 100 - wykorzystanychPodpowiedzi * 20;

            if (wykorzystanychPodpowiedzi < 0) {
                wykorzystanychPodpowiedzi = 0;
            }
            if (procentyPodpowiedzi < 0) {
                procentyPodpowiedzi = 0;
            }

            // Przekazanie informacji o ukonczeniu danego poziomu do objektu LevelButton, a tym samym zapisanie jego danych
            aktywnyPoziom.zaliczony = true;
            aktywnyPoziom.aktywny = true;
            aktywnyPoziom.punkty = punkty;

            aktywnyPoziom.WlaczGwiazdki(punkty);
            aktywnyPoziom.ZapiszPoziom();

            // Aktywacja nastepnego poziomu
            if (aktywnyPoziom.poziom < 100) {
                int aktualnyPoziom = aktywnyPoziom.poziom;
                LevelsManager.ins.poziomy[aktualnyPoziom].AktywujPoziom();
            }

            // A film level removes its answer markers and starts the film instead of showing the
            // win panel. The film is started only if it is not already playing.
            if (aktywnyPoziom.poziomFilmowy) {
                BtnOdpOk[] odpKompletne = GameArchitecture.ins.panelGry.GetComponentsInChildren<BtnOdpOk>();
                foreach (BtnOdpOk l in odpKompletne) {
                    Destroy(l.gameObject);
                }
                if (!Odtwarzacz.ins.odtwarzacz.isPlaying) {
                    Odtwarzacz.ins.Odtwarzaj();
                }
            } else {
                GameArchitecture.ins.panelGry.SetActive(false);
            GameArchitecture.ins.panelWygrana.SetActive(true);
                PanelWygrana.ins.PodsumujPoziom(punkty, procentyZyc, procentCzasu, procentyPodpowiedzi);
            }
        // Po niepowodzeniu
        } else {
            // A loss only swaps panels. No score or level data is saved.
            GameArchitecture.ins.panelGry.SetActive(false);
            GameArchitecture.ins.panelPrzegrana.SetActive(true);
        }

        return true;
    }

    // Proceduraa powtarzania obrazka //
    public void RestartujPoziom() {
        GameArchitecture.ins.panelGry.SetActive(false);
        GameArchitecture.ins.panelWygrana.SetActive(false);
        GameArchitecture.ins.panelPrzegrana.SetActive(false);

        // Pobierz przycisk danego poziomu
        Button reset = aktywnyPoziom.GetComponentInChildren<Button>();
        // Wykonaj jego procedure
        reset.onClick.Invoke();
    }

    // Procedura przejscia do nastepnego poziomu //
    public void GrajNastepnyPoziom() {
        GameArchitecture.ins.panelGry.SetActive(false);
        GameArchitecture.ins.panelWygrana.SetActive(false);
        GameArchitecture.ins.panelPrzegrana.SetActive(false);
        GameArchitecture.ins.skrytptCzyWieszZe.gameObject.SetActive(false);
        
        // Sprawdz jaki aktualnie poziom ukonczyl gracz wg info na poziomie
        LevelButton[] poziomy = LevelsManager.ins.GetComponentsInChildren<LevelButton>(true);

        int poziom = aktywnyPoziom.poziom;


        // Nastepnie pobierz nr kolejnego poziomu ktorego sprobuje ukonczyc gracz
        if (poziom < poziomy.Length) {
            LevelButton poziomAktualny = poziomy[poziom];
            Button przyciskAwansu = poziomAktualny.GetComponentInChildren<Button>();


            // Starting level 21, 41, 61 or 81 increases the "poziom" integer on the first Animator
            // found under LevelsManager.
            if((poziom + 1) == 21 || (poziom + 1) == 41 || (poziom + 1) == 61 || (poziom + 1) == 81) {
                Animator animator = LevelsManager.ins.gameObject.GetComponentInChildren<Animator>();
                int obecnyPoziom = animator.GetInteger("poziom");
                obecnyPoziom++;
                animator.SetInteger("poziom", obecnyPoziom);

            }

            // Wykonaj procedure przejscia do kolejnego poziomu
            przyciskAwansu.onClick.Invoke();
        // Jezeli ostatni poziom byl ukonczony, pokaz panel zakonczenia
        } else {
            GameArchitecture.ins.panelGry.SetActive(false);
            GameArchitecture.ins.panelWygrana.SetActive(false);
            GameArchitecture.ins.panelPrzegrana.SetActive(false);
            GameArchitecture.ins.panelZakoczenie.SetActive(true);
        }
    }

    // Procedura sprawdza czy cos ciekawego ma miejsce na obrazku //
    public void PokazCiekawostki() {
        if (pokazujCzyWiesz == true) {
            // Only even levels show a fact. The fact index is poziom / 2 - 1, so level 2 uses 0
            // and level 4 uses 1. Odd levels, or a disabled option, go straight to the next level.
            if ((aktywnyPoziom.poziom % 2) == 0) {      // Co dwa poziomy pokazuje informacje
                GameArchitecture.ins.skrytptCzyWieszZe.gameObject.SetActive(true);
                CzyWieszZe.ins.Ciekawostka((aktywnyPoziom.poziom / 2) - 1);
                GameArchitecture.ins.panelWygrana.SetActive(false);

            } else {    // Jezeli nie ma nic ciekawego do opowiedzenia, wyslij do kolejnego levelu
                GrajNastepnyPoziom();
            }
        } else {    // Jezeli informacja jest wylaczona - wyslij do kolejnego levelu
            GrajNastepnyPoziom();
        }

    }

    // Aktywacja podpowiedzi //
    public void PokazPodpowiedz() {

        // Hints follow the same lock as wrong taps, so a hint cannot be taken while a mark or an
        // eye is still animating, nor once all five answers are found.
        if(moznaZaznaczac == true && podprawnychOdpowiedzi < 5) {
            ZoomManager.ins.ResetujSkale(true);
            // Powiekszenie straty punktow co do uzyciu podpowiedzi oraz zwiekszenie ilosc wykorzystanych podpowiedzi od poczatku rozgrywki  
            zmniejszeniaPunktow = zmniejszeniaPunktow + 10;
            wykorzystanychPodpowiedzi++;

            // Wylicz ktore odpowiedzi nie zostaly prawdiwo odgadniete
            List<BtnOdpOk> oKGorny = new List<BtnOdpOk>();
            // Hint candidates are taken from the upper panel only. Their local position is reused
            // for the lower panel, so both images need matching layouts.
            BtnOdpOk[] odpKompletne = GameArchitecture.ins.panelGorny.GetComponentsInChildren<BtnOdpOk>();
            if (odpKompletne.Length > 0) {     // Pomija wyliczanie jezeli gra nie jest uruchomiona, by nie wywolalo to bledu kodu
                foreach (BtnOdpOk l in odpKompletne) {
                    if (l.odgadniety == false) {    // Pobierz odpowiedzi ktore nie zostaly prawdiwo odgadniete
                        oKGorny.Add(l);
                    }
                }

                // Wylosuj jedna z odpowiedzi ktora zostanie oznaczona podpowiedzia
                System.Random rnd = new System.Random();
                // The target is chosen at random from the answers not yet found.
                BtnOdpOk obszarPodpowiedzi = oKGorny[rnd.Next(0, oKGorny.Count)];
                Vector2 pozycjaPodpowiedzi = obszarPodpowiedzi.transform.localPosition;

                // Stworz dwie podpowiedzi na obu panelach
                okoGorne = Instantiate(GameArchitecture.ins.okoPodpowiedzi);
                okoDolne = Instantiate(GameArchitecture.ins.okoPodpowiedzi);
                RectTransform okoGorneRectTr = okoGorne.GetComponent<RectTransform>();
                okoGorneRectTr.sizeDelta = WymiarWskali(0.087f);
                RectTransform okoDolneRectTr = okoDolne.GetComponent<RectTransform>();
                okoDolneRectTr.sizeDelta = WymiarWskali(0.087f);
                // Ustaw rodzicow
                okoGorne.transform.SetParent(GameArchitecture.ins.panelGorny.transform);
                // Ustaw pozycje okowgodzie z wyliczona wczesniej
                okoGorne.transform.localPosition = pozycjaPodpowiedzi;
                okoDolne.transform.SetParent(GameArchitecture.ins.panelDolny.transform);
                okoDolne.transform.localPosition = pozycjaPodpowiedzi;
                // Posprzataj
                oKGorny.Clear();

                // Zagraj audio
                AudioManager.ins.Podpowiedz();

                // Zablokuj mozliwosc oznaczenia bledu dopoki nie zniknie aktualnie aktywna podobwiedz
                moznaZaznaczac = false;
            }
        }
    }

//// POZOSTALE PROCEDURY ////
    // Wylicza czas wykonywania gry //
    public bool PokazCzas() {
        // This must be called once per frame while the timer runs, because it adds Time.deltaTime
        // itself.
        czasGry += Time.deltaTime;
        int sekundy = (int)(czasGry % 60);
        int min = (int)(czasGry / 60) % 60;
        string aktualnyCzas = string.Format("{0:00}:{1:00}", min, sekundy);
        GameArchitecture.ins.textTimer.text = aktualnyCzas;

        // Each condition stays true for a whole second of frames, or a whole minute for the minute
        // checks. The flags make each 5-point penalty and tick sound happen once per level.
        // Together they take at most 15 points. zmniejszeniePunktow4 is not checked here.
        if (sekundy == 30 && min == 0 && zmniejszeniePunktow1) {
            zmniejszeniaPunktow = zmniejszeniaPunktow + 5;
            AudioManager.ins.TikTak();
            zmniejszeniePunktow1 = false;
        }
        if (min == 1 && zmniejszeniaPunktow2) {
            zmniejszeniaPunktow = zmniejszeniaPunktow + 5;
            AudioManager.ins.TikTak();
            zmniejszeniaPunktow2 = false;
        }
        if (min == 2 && zmniejszeniaPunktow3) {
            zmniejszeniaPunktow = zmniejszeniaPunktow + 5;
            AudioManager.ins.TikTak();
            zmniejszeniaPunktow3 = false;
        }

        return true;
    }

    // Skala wymiaru wzgledem szerokosci ekranu - wykozystywane do oznaczenia bledu i podpowiedzi //
    public Vector2 WymiarWskali(float skala) {
        int szerokosc = Screen.width;
        // The size is square and based on screen width. Example: 1080 px × 0.087 gives about 94
        // px.
        Vector2 wymiar = new Vector2(szerokosc * skala, szerokosc * skala);

        return wymiar;
    }

    // Procedury przycisku wstecz na Androidzie
    private void ProceduraPrzyciskWstecz() {
        // Pobranie informacji o wcisnieciu przykcisku wstecz na android
        if (Input.GetKeyDown(KeyCode.Escape)) {
            // Referencje panelu
            GameObject czyWieszZe = GameArchitecture.ins.skrytptCzyWieszZe.gameObject;
            GameObject panelUstawien = GameArchitecture.ins.panelUstawienia;
            GameObject panelGry = GameArchitecture.ins.panelGry;
            GameObject panelPoziomow = GameArchitecture.ins.panelPoziomow;
            GameObject panelPotwierdzenie = GameArchitecture.ins.panelPotwierdzenie;
            GameObject panelBonus = GameArchitecture.ins.panelBonus;
            GameObject panelPauza = GameArchitecture.ins.panelPauza;
            GameObject panelCredits = GameArchitecture.ins.panelCredits;
            GameObject panelJakGrac = GameArchitecture.ins.panelJakGrac;


            // The quit-confirmation panel opens only on the main screen, when none of these panels
            // are open. The pause panel is not part of this test.
            bool czyMozliwe = czyWieszZe.activeSelf == false && panelUstawien.activeSelf == false && panelGry.activeSelf == false && panelPoziomow.activeSelf == false && panelPotwierdzenie.activeSelf == false && panelBonus.activeSelf == false && panelCredits.activeSelf == false && panelJakGrac.activeSelf == false;

            // Wylacza panel po nacisnieciu wstecz w Unity
            if (czyMozliwe) {
                panelPotwierdzenie.SetActive(true);
                return;
            }

            // The order of these checks sets which panel the back key closes first. Closing the
            // fact panel also moves on to the next level.
            if (czyWieszZe.activeSelf == true) {
                czyWieszZe.SetActive(false);
                GrajNastepnyPoziom();
                return;
            }

            if (panelUstawien.activeSelf == true) {
                panelUstawien.SetActive(false);
                return;
            }

            // If a film is playing, back ends the film and does not return, so the checks below
            // still run in the same key press. Otherwise it goes from the game to the level list.
            if (panelGry.activeSelf == true && panelPauza.activeSelf == false) {
                bool czyFilmEnabled = Odtwarzacz.ins.odtwarzacz.isPlaying;
                if (czyFilmEnabled) {
                    Odtwarzacz.ins.FilmZakonczony(Odtwarzacz.ins.odtwarzacz);
                } else {
                    panelGry.SetActive(false);
                    panelPoziomow.SetActive(true);
                    return;
                }
            }

            if (panelPoziomow.activeSelf == true) {
                panelPoziomow.SetActive(false);
            } 
            
            else if (panelPotwierdzenie.activeSelf == true) {
                panelPotwierdzenie.SetActive(false);
            } 
            
            else if (panelBonus.activeSelf == true) {
                panelBonus.SetActive(false);
            }

            else if (panelPauza.activeSelf == true) {
                Pauza(false);
            }
            
            else if (panelJakGrac.activeSelf == true) {
                panelJakGrac.SetActive(false);
            }
            
            else if (panelCredits.activeSelf == true) {
                panelCredits.SetActive(false);
            }
        }
    }
    
    // Sprawdz czy pokazywac prezent //
    public void SprawdzCzyWyswPrezent() {
        // Once all five gifts are found, no gift panel appears. Each range runs from its start
        // level up to the next gift's start level, and the fifth has no upper limit.
        if (bonusNr < 5) {      // Gdy wszystki prezenty sa odgadniete, nie licz dalej
            int aktualnyPoziom = aktywnyPoziom.poziom;
            if (aktualnyPoziom >= bonus1poz && aktualnyPoziom < bonus2poz && prezent1wysw == false) {
                // The gift panel opens only when the rewarded ad has loaded.
                if (bonusReklZalad) {
                    GameArchitecture.ins.panelPrezent.SetActive(true); 
                }
            } else if (aktualnyPoziom >= bonus2poz && aktualnyPoziom < bonus3poz && prezent2wysw == false) {
                if (bonusReklZalad) {
                    GameArchitecture.ins.panelPrezent.SetActive(true);
                }
            } else if (aktualnyPoziom >= bonus3poz && aktualnyPoziom < bonus4poz && prezent3wysw == false) {
                if (bonusReklZalad) {
                    GameArchitecture.ins.panelPrezent.SetActive(true);
                }
            } else if (aktualnyPoziom >= bonus4poz && aktualnyPoziom < bonus5poz && prezent4wysw == false) {
                if (bonusReklZalad) {
                    GameArchitecture.ins.panelPrezent.SetActive(true);
                }
            } else if (aktualnyPoziom >= bonus5poz && prezent5wysw == false) {
                if (bonusReklZalad) {
                    GameArchitecture.ins.panelPrezent.SetActive(true);

                } 
            }
        }
    }

    // Pauza //
    public void Pauza(bool pauza) {
        GameObject panel = GameArchitecture.ins.panelPauza;

        // During the bonus, pausing is only allowed when more than 2 s remain and the countdown
        // text is showing. Resuming restarts the countdown from the remaining time.
        if (GameArchitecture.ins.panelBonus.activeSelf) {
            int pozostalyCzas = PanelBonus.ins.czasPozostaly;
            Debug.Log("Odczytany pozostaly czas: " + pozostalyCzas);

            if (pauza) {
                bool czyMiganie = GameArchitecture.ins.tekstBonusOdliczanie.gameObject.activeSelf;
                if (pozostalyCzas > 2 && czyMiganie == true) {
                    PanelBonus.ins.odliczaj = false;
                    panel.SetActive(true);
                    GameArchitecture.ins.panelKasowaniaDanych.SetActive(false);
                }
            } else {
                PanelBonus.ins.ZacznijOdliczac(pozostalyCzas);
                panel.SetActive(false);
                GameArchitecture.ins.panelKasowaniaDanych.SetActive(true);
            }



        } else {
            if (pauza) {
                bool czyFilmEnabled = Odtwarzacz.ins.odtwarzacz.isPlaying;
                // The game cannot be paused while a film plays, but resuming always restarts the
                // timer.
                if (czyFilmEnabled == false) {
                    PanelGry.ins.PauzaWodliczaniu();
                    panel.SetActive(true);
                    GameArchitecture.ins.panelKasowaniaDanych.SetActive(false);
                }
            } else {
                PanelGry.ins.WznowOdliczanie();
                panel.SetActive(false);
                GameArchitecture.ins.panelKasowaniaDanych.SetActive(true);
            }
        }
    }

    public void PolitykaPrywatnosci() {
        Application.OpenURL("http://privacy.example/privacypolicy/ftd_privacy_policy.html");
    }

    // Przy wyjsciu z gry wymus wyladowanie reklam z pamieci //
    void OnApplicationQuit() {
        // Ads still loaded are destroyed on quit. Each object is checked for null first, since it
        // may never have been created.
        if (AdMobManagaer.ins.malyBaner != null) {
            AdMobManagaer.ins.malyBaner.Destroy();
        }
        if(AdMobManagaer.ins.reklamaPelnoekranowa != null) {
            AdMobManagaer.ins.reklamaPelnoekranowa.Destroy();
        }
    }
}
