/*
 * DodajZycie passes 1 to GameController.Zycie. The marker and panel fields are not used by this
 * code.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class test : MonoBehaviour
{
    public GameObject marker;
    public GameObject marker2;
    public RectTransform panelGora;

    public void DodajZycie()
    {
        GameController.ins.Zycie(1);
    }
}
