/*
 * Assigns consecutive level numbers, starting at the panel's first level, to its child level
 * buttons on start and labels each with three digits; enabling the panel hides the small banner
 * ad.
 */
using UnityEngine;
using TMPro;

public class LevelPanel : MonoBehaviour
{
    [Header("DANE PANELU")]
    public int nrPanelu;
    public int nrPierwszegoPoziomu;
    public bool aktywny;
    private int nrOstatniegoPoziomu;


    // Start is called before the first frame update
    void Start()
    {
        InicjujPanel();
    }

    private void OnEnable()
    {
        AdMobManagaer.ins.UkryjMalyBaner();
    }

    void InicjujPanel()
    {
        // Passing true includes inactive buttons, so hidden buttons are numbered too.
        LevelButton[] przyciski_poziomow = gameObject.GetComponentsInChildren<LevelButton>(true);
        int ilosc_przyciskow = przyciski_poziomow.Length;

        // Each button takes one level, so first level 11 with 10 buttons gives 20.
        nrOstatniegoPoziomu = (nrPierwszegoPoziomu + ilosc_przyciskow - 1);

        for(int i = 0; i<ilosc_przyciskow; i++)
        {
            int aktualnyPoziom = nrPierwszegoPoziomu + i;
            przyciski_poziomow[i].poziom = aktualnyPoziom;

            // Pads to three digits: 7 shows as 007 and 42 as 042, while 100 and above show
            // unchanged.
            if(aktualnyPoziom < 10)
            {
                przyciski_poziomow[i].nrPoziomu.text = "00" + aktualnyPoziom.ToString();
            }
            else if(aktualnyPoziom >= 10 && aktualnyPoziom < 100)
            {
                przyciski_poziomow[i].nrPoziomu.text = "0" + aktualnyPoziom.ToString();
            }
            else
            {
                przyciski_poziomow[i].nrPoziomu.text = aktualnyPoziom.ToString();
            }
        }
    }

    
}
