/*
 * Loads the scene at build index 1 asynchronously and mirrors its progress on the Slider attached
 * to this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class ScenesManager : MonoBehaviour {


    private void Start() { StartCoroutine(LadujGre()); }

    private IEnumerator LadujGre() {

        AsyncOperation operacja = SceneManager.LoadSceneAsync(1);

        while (!operacja.isDone) {
            // Progress stops at 0.9 until the scene activates, so dividing by 0.9 spreads it over
            // 0 to 1. For example, 0.45 shows as 0.5.
            float progres = Mathf.Clamp01(operacja.progress / 0.9f);
            Slider slider = GetComponent<Slider>();
            slider.value = progres;
            yield return null;
        } 
    }
}
