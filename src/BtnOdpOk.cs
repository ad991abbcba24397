/*
 * Handles a tap on an answer marker by making its icon fully opaque and disabling its Button. A
 * bonus marker (odpBonus) halts PanelBonus's countdown and hands the find to
 * PanelBonus.ins.ZnalazlemKroka once the signal clip ends. A regular marker copies the change onto
 * its pair, flags both as found and calls GameController.ins.OdpowiedzCheck.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnOdpOk : MonoBehaviour
{

    [Header("ELEMENTY PRZYCISKU")]
    public Image ikonka;

    [Header("ZMIENNE GRY")]
    public BtnOdpOk blizniak;
    public bool odgadniety;
    public bool odpBonus;

    public void OdpowiedzPoprawna()
    {
        ikonka.color = new Color(ikonka.color.r, ikonka.color.g, ikonka.color.b, 1);

        Button ikonkaButton = GetComponent<Button>();
        ikonkaButton.interactable = false;

        if (odpBonus)
        {
            // Stops the countdown loop so the timeout path never runs, and the picture takes no
            // wrong tap while the find is pending.
            PanelBonus.ins.odliczaj = false;
            PanelBonus.ins.btnObraz.interactable = false;

            AudioManager.ins.Sygnal1();
            float czekaj = AudioManager.ins.clipSygnal1.length;
            // Invoke names the private method as a string, so renaming ZnalazlemKroka breaks this
            // call silently.
            Invoke("ZnalazlemKroka", czekaj);

        }
        else
        {
            blizniak.ikonka.color = ikonka.color;
            Button blizniakButton = blizniak.GetComponent<Button>();
            blizniakButton.interactable = false;

            odgadniety = true;
            blizniak.odgadniety = true;

            AudioManager.ins.OdpDobra();

            WywolajOdpCheck();
        }
    }

    private void WywolajOdpCheck()
    {
        GameController.ins.OdpowiedzCheck();
    }

    private void ZnalazlemKroka()
    {
        PanelBonus.ins.ZnalazlemKroka();
    }
}
