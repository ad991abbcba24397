/*
 * Toggles one of three on/off settings, chosen by nrUstawien, by swapping the button sprite and
 * saving the new state through UstawieniaGry. Turning option 1 on or off also switches background
 * music.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsSwitch : MonoBehaviour {

    [Header("GRAFIKA")]
    public Sprite spriteOn;
    public Sprite spriteOff;
    public Image przycisk;

    [Header("NUMER USTAWIEŃ")]
    public int nrUstawien;

    public void ZmienUstawienia() {

        // The click sound plays only when the saved sound-effects setting converts to true.
        bool sfxWlaczony = System.Convert.ToBoolean(GameController.ins.ustSfx);

        if (sfxWlaczony) { AudioManager.ins.Klikniecie(); }

        // The sprite is the only state record here, so the sprite shown when the button appears
        // must match the saved setting.
        if (przycisk.sprite == spriteOff) {

            przycisk.sprite = spriteOn;
            Opcja(nrUstawien, true);

            if (nrUstawien == 1) { AudioManager.ins.MuzykaWtle(true); }
            if (nrUstawien == 2) { AudioManager.ins.Klikniecie(); }
            if (nrUstawien == 3) { Handheld.Vibrate(); }

            
        } else {

            przycisk.sprite = spriteOff;
            Opcja(nrUstawien, false);
            if (nrUstawien == 1) { AudioManager.ins.MuzykaWtle(false); }
        }
    }

    private void Opcja(int nrOpcji, bool uruchom) {
        // true becomes 1 and false 0. Option n writes argument position n+1, so option 2 fills the
        // third argument.
        int naInt = System.Convert.ToInt16(uruchom);

        if (nrOpcji == 1) { GameController.ins.UstawieniaGry(1,  naInt, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, null); }
        if (nrOpcji == 2) { GameController.ins.UstawieniaGry(1,  -1, naInt, -1, -1, -1, -1, -1, -1, -1, -1, -1, null); }
        if (nrOpcji == 3) { GameController.ins.UstawieniaGry(1,  -1, -1, naInt, -1, -1, -1, -1, -1, -1, -1, -1, null); }


    }
}
