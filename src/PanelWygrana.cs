/*
 * Shows the level-won panel. On enable it sets the fact-panel toggle, asks ManagerReklamy for a
 * full-screen ad, lets GameController check for a gift and hides the small banner. PodsumujPoziom
 * writes three percentage texts and starts WyswietlajDane, which reveals them one at a time,
 * colours wygranOk and opens the rating panel. OnDisable hides the texts and resets that colour,
 * so the next win starts from the same state.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelWygrana : MonoBehaviour
{
    [Header("DANE GRY")]
    public Button nastepnyPoziom;
    public bool bonusZaakcept;

    [Header("ELEMENTY PANELU")]
    public Toggle toggle;

    public static PanelWygrana ins;

    private void Awake()
    {
        ins = this;
    }

    private void OnEnable()
    {
        PrzelacznikPokazCiekawostki();
        ManagerReklamy.ins.ZarzadzajReklamaPelnoekranowa();
        GameController.ins.SprawdzCzyWyswPrezent();
        AdMobManagaer.ins.UkryjMalyBaner();
    }

    private void OnDisable()
    {
        GameArchitecture.ins.zyciaProcentyTekst.gameObject.SetActive(false);
        GameArchitecture.ins.czasProcentyTekst.gameObject.SetActive(false);
        GameArchitecture.ins.podpoweidziProcentyTekst.gameObject.SetActive(false);
        GameArchitecture.ins.wygranOk.color = new Color(1, 1, 1, 1);
    }

    public void ZmienPokazCiekawostki(bool pokaz)
    {
        GameController.ins.pokazujCzyWiesz = pokaz;

        // Stored as 0 or 1 under pokazCzyWiesz and written to disk at once by PlayerPrefs.Save.
        PlayerPrefs.SetInt("pokazCzyWiesz", System.Convert.ToInt16(pokaz));
        PlayerPrefs.Save();
    }


    public bool PodsumujPoziom(int punkty, int procentZyc, int procentCzasu, int procentPodpowiedz)
    {
        // For example, procentZyc 80 gives the text 80%.
        string zyciaProcenty = procentZyc + "%";
        string czasProcenty = procentCzasu + "%";
        string podpowiedziProcenty = procentPodpowiedz + "%";

        GameArchitecture.ins.zyciaProcentyTekst.text = zyciaProcenty;
        GameArchitecture.ins.czasProcentyTekst.text = czasProcenty;
        GameArchitecture.ins.podpoweidziProcentyTekst.text = podpowiedziProcenty;

        StartCoroutine(WyswietlajDane());

        return true;
    }

    private System.Collections.IEnumerator WyswietlajDane()
    {
        GameObject zycia = GameArchitecture.ins.zyciaProcentyTekst.gameObject;
        GameObject czas = GameArchitecture.ins.czasProcentyTekst.gameObject;
        GameObject podpowiedzi = GameArchitecture.ins.podpoweidziProcentyTekst.gameObject;
        bool lapkaWyswietlona = false;

        // The body runs exactly once, since lapkaWyswietlona is set inside it. The rating panel
        // opens 0.3×3 + 0.5 + 0.3 = 1.7 s after the start.
        while (!lapkaWyswietlona)
        {
            yield return new WaitForSeconds(0.3f);
            AudioManager.ins.Pyk();
            zycia.SetActive(true);

            yield return new WaitForSeconds(0.3f);
            AudioManager.ins.Pyk();
            czas.SetActive(true);

            yield return new WaitForSeconds(0.3f);
            AudioManager.ins.Pyk();
            podpowiedzi.SetActive(true);

            yield return new WaitForSeconds(0.5f);
            AudioManager.ins.OdpDobra();
            GameArchitecture.ins.wygranOk.color = new Color(0.9433f, 0.698f, 0.129f, 1);

            lapkaWyswietlona = true;

            yield return new WaitForSeconds(0.3f);

            RatingManager.ins.PokazPanelOceny();
        }
    }

    private void PrzelacznikPokazCiekawostki()
    {
        int level = GameController.ins.aktywnyPoziom.poziom;

        if (level % 2 == 0)
        {
            toggle.gameObject.SetActive(false);
        }
        else
        {
            toggle.gameObject.SetActive(false);
        }

        // When the panel opens, the toggle shows the stored GameController.ins.pokazujCzyWiesz.
        toggle.isOn = GameController.ins.pokazujCzyWiesz;
    }
}
