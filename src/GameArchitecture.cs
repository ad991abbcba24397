/*
 * Holds Inspector-assigned references to the game's UI panels, texts, images, animators and
 * sprites, grouped by screen with Header attributes. It publishes itself through the static ins so
 * other scripts can reach them, and has no logic beyond that assignment in Awake. LevelsManager
 * reads panelPoziomow, animatorKaruzeli, panelGry, panelBonus and the two level icons from it.
 * PanelZakonczenie writes the end-of-game percentage into tekstProcentGry.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class GameArchitecture: MonoBehaviour {

    [Header("STRONA GŁÓWNA")]

    public GameObject panelGlowny;
    public TextMeshProUGUI tekstTytulGry;
    public TextMeshProUGUI tekstNowaGra;
    public TextMeshProUGUI tekstJakGrac;
    public TextMeshProUGUI tekstCredits;

    [Header("STRONA WYBORU POZIOMÓW")]

	public GameObject panelPoziomow;
    public TextMeshProUGUI tekstWybierzPoziom;
    public TextMeshProUGUI tekstPoprzedni;
    public TextMeshProUGUI tekstNastepny;
    /// <summary>
    /// These five direct references are not what PokazPanel uses; it finds the panels through
    /// panelPoziomow instead.
    /// </summary>
    public LevelPanel panel1;
    public LevelPanel panel2;
    public LevelPanel panel3;
    public LevelPanel panel4;
    public LevelPanel panel5;
    public GameObject przyciskNastepny;
    public GameObject przyciskPoprzedni;
	/// <summary>
	/// Its integer parameter poziom is stepped by LevelsManager.ZmienPanel and clamped to 0..4,
	/// giving five carousel positions.
	/// </summary>
	public Animator animatorKaruzeli;
    public GameObject przyciskBonusGwiazdy;

    /// <summary>
    /// LevelsManager.InicjujPoziomy puts ikonkaFilm on the buttons of video levels and ikonkaObraz
    /// on image levels.
    /// </summary>
    public Sprite ikonkaFilm;
    public Sprite ikonkaObraz;

    [Header("PANEL POTWEIRDZENIA")]

    public GameObject panelPotwierdzenie;
    public TextMeshProUGUI tekstPotwierdz1;
    public TextMeshProUGUI tekstPotwierdz2;

    [Header("PANEL USTAWIENIA")]
    public GameObject panelUstawienia;
    public TextMeshProUGUI tekstUstawienia;
    public TextMeshProUGUI tekstMuzyka;
    public TextMeshProUGUI tekstSfx;
    public TextMeshProUGUI tekstWibracje;
    public TextMeshProUGUI tekstUsunDane;
    public TextMeshProUGUI tekstTrzymaj3sek;
    public Sprite ikonkaOn;
    public Sprite ikonkaOff;
    public Image przelacznikMuzyka;
    public Image przelacznikSfx;
    public Image przelacznikWibracje;
    public GameObject panelKasowaniaDanych;
    public GameObject przyciskUsunDane;

    [Header("PANEL GRY")]
    public GameObject panelGry;
    public GameObject panelGorny;
    public GameObject panelDolny;
    public RectTransform transformReklamy;
    public RectTransform transformElementowGry;
    public Transform skalaGorna;
    public Transform skalaDolna;

    public GameObject panelFilmu;
    public Odtwarzacz odtwarzacz;

    public GameObject odpOk;
    public GameObject odpBlad;
    public GameObject okoPodpowiedzi;

    public Animator serce1;
    public Animator serce2;
    public Animator serce3;
    public Animator serce4;
    public Animator serce5;

    public Animator odpCheck1;
    public Animator odpCheck2;
    public Animator odpCheck3;
    public Animator odpCheck4;
    public Animator odpCheck5;

    public TextMeshProUGUI textTimer;
    public RenderTexture rt;

    public Image ikonaGranegoPoziomu;
    public TextMeshProUGUI textNrPoziomu;

    public Slider sliderZoom;
    public TextMeshProUGUI textZoomX;

    /// <summary>
    /// The initializer gives five null slots, matching the five heart and five check animators
    /// above.
    /// </summary>
    public Image[] pytajniki = new Image[5];

    public Button btnPodpowiedz;

    public GameObject btnShareGlowny;

    [Header("PANEL WYGRANA")]
    public GameObject panelWygrana;
    public Image wygranOk;
    public TextMeshProUGUI zyciaTekst;
    public TextMeshProUGUI czasTekst;
    public TextMeshProUGUI podpowiedziTekst;
    public TextMeshProUGUI zyciaProcentyTekst;
    public TextMeshProUGUI czasProcentyTekst;
    public TextMeshProUGUI podpoweidziProcentyTekst;
    public TextMeshProUGUI tekstPokazCiekawostki;
    public GameObject btnShareWygrana;

    [Header("PANEL PRZEGRANA")]
    public GameObject panelPrzegrana;
    public TextMeshProUGUI tekstPrzegrales;

    public GameObject btnSharePrzegrana;

    [Header("PANE PAUZA")]
    public GameObject panelPauza;
    public TextMeshProUGUI tekstPauza;

    [Header("PANEL CIEKAWOSTKI")]

    public CzyWieszZe skrytptCzyWieszZe;
    public TextMeshProUGUI tekstCzyWieszZe;
    public TextMeshProUGUI tekstCiekawostki;
    public TextMeshProUGUI tekstDalej;

    [Header("PANEL CREDITS")]

    public GameObject panelCredits;

    [Header("PANEL JAK GRAĆ")]
    public GameObject panelJakGrac;

    [Header("BONUS")]
    public GameObject panelBonus;
    public GameObject panelPrezent;
    public GameObject panelZakrycie;
    public GameObject panelBonusGrafika;
    public GameObject btnPauzaBonus;
    public TextMeshProUGUI tekstBonusLevel;
    public TextMeshProUGUI tekstZobaczReklame;
    public TextMeshProUGUI tekstGdzieOnJest;
    public TextMeshProUGUI tekstKrokCzesc;
    public TextMeshProUGUI tekstKrokZnajdz;
    public TextMeshProUGUI tekstBonusOdliczanie;


    [Header("PANEL ZAKOŃCZENIE")]

    public GameObject panelZakoczenie;
    /// <summary>
    /// PanelZakonczenie counts this text up from 0% to the overall score percentage.
    /// </summary>
    public TextMeshProUGUI tekstProcentGry;
    public TextMeshProUGUI tekstFtd;

    [Header("PANEL OCENY")]

    public GameObject panelOceny;
    public TextMeshProUGUI tekstPodobaloSie;
    public TextMeshProUGUI tekstOcen;
    public TextMeshProUGUI tekstOcenTeraz;
    public TextMeshProUGUI tekstPrzypomij;
    public TextMeshProUGUI tekstNieDzieki;

    [Header("PANEL DEBUGOWANIA")]

    public GameObject panelDebug;
    public TextMeshProUGUI tekstDebug;

    public static GameArchitecture ins;

	void Awake(){
		// LevelsManager reads ins in Start, which runs after the scene's Awake calls, so the
		// reference is set by then.
		ins = this;
	}

}
