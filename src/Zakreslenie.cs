using UnityEngine;
using UnityEngine.UI;

public class Zakreslenie : MonoBehaviour
{
    [Header("ELEMENTY")]
    public Animator anim;

    // Use this for initialization
    void Start()
    {

    }

    private void OnEnable()
    {
        AudioManager.ins.Kreda();

    }

    // Update is called once per frame
    void Update()
    {
        // When the circle animation finishes it reports the miss and removes itself.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Warstwa0.animZakreslenieKoniec"))
        {
            PanelBonus.ins.ZlaOdpowiedzCd();
            Destroy(this.gameObject);
        }
    }
}
