/*
 * Each time the ending panel is enabled, plays the fanfare and counts a percentage label up to the
 * player's overall score.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class PanelZakonczenie : MonoBehaviour
{
    void OnEnable()
    {
        AudioManager.ins.Fanfary();
        PokazProcenty();
    }

    void PokazProcenty()
    {
        StartCoroutine(WypelnijProcenty());
    }

    IEnumerator WypelnijProcenty()
    {
        float iloscPoziomow = LevelsManager.ins.poziomy.Length;
        float punktyGry = 0;

        for (int i = 0; i < iloscPoziomow; i++)
        {
            LevelButton poziom = LevelsManager.ins.poziomy[i];
            punktyGry += poziom.punkty;
        }

        // Each level is worth up to 50 points. Example: 20 levels with 600 points give 600 / 1000
        // * 100 = 60%, and any result is held between 10 and 100.
        float procentyGry = Mathf.Clamp((punktyGry / (iloscPoziomow * 50f)) * 100, 10, 100);

        TextMeshProUGUI tekstProcenty = GameArchitecture.ins.tekstProcentGry;
        // Spacing the steps at 2 / percent makes the count take about two seconds, whatever the
        // target.
        float interwal = 2f / procentyGry;
        for (int i = 0; i <= procentyGry; i++)
        {
            tekstProcenty.text = i.ToString("F0") + "%";
            yield return new WaitForSeconds(interwal);
        }
    }
}
