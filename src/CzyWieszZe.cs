/*
 * Fills the fact panel for one index. Ciekawostka(nr) takes the picture from obrazy1[nr] and the
 * text from the LanguageManger array that matches GameController.ins.ustJezyk; Awake puts the
 * instance in ins for other scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CzyWieszZe : MonoBehaviour
{

    [Header("ELEMENTY PANELU")]
    public Image ikonka;
    public Image obraz1;
    public TextMeshProUGUI ciekawostka;

    [Header("GRAFIKA")]
    public Sprite[] obrazy1 = new Sprite[50];

    public static CzyWieszZe ins;

    private void Awake()
    {
        ins = this;
    }

    public bool Ciekawostka(int nr)
    {

        obraz1.sprite = obrazy1[nr];

        // A language code outside these five leaves the old text in place while the sprite still
        // changes. nr must be a valid index both for obrazy1 and for the chosen text array.
        switch (GameController.ins.ustJezyk)
        {
            case "EN":
                ciekawostka.text = LanguageManger.ins.ciekawostkiEN[nr];
                break;
            case "PL":
                ciekawostka.text = LanguageManger.ins.ciekawostkiPL[nr];
                break;
            case "GER":
                ciekawostka.text = LanguageManger.ins.ciekawostkiGER[nr];
                break;
            case "ESP":
                ciekawostka.text = LanguageManger.ins.ciekawostkiESP[nr];
                break;
            case "RU":
                ciekawostka.text = LanguageManger.ins.ciekawostkiRU[nr];
                break;
        }

        return true;
    }
}
