/*
 * Opens the Android share sheet through Java interop, with a subject and a message text followed
 * by the store link. Udostepnij starts the sharing coroutine only when none is running.
 * isProcessing stays set until the app has regained focus, which OnApplicationFocus tracks, so
 * taps while the chooser is open start nothing.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


public class ShareManager : MonoBehaviour {

    /// SKRÓT ////////////////////////////////////////
    public static ShareManager ins;               // 
    //////////////////////////////////////////////////

    /// KONFIGURACJA UDOSTĘPNIANIA //////////////////////////////////////////
    string linkDoGooglePay = "https://play.google.com/store/apps/details?id="
                            + "com.Belnerix.Ftd";                          //
    bool isProcessing = false;                                            //
    bool isFocus = false;                                                 //
    public string tytulWiadomosci; public string tekstWiadomosci;         //
    /////////////////////////////////////////////////////////////////////////
       
 
    /// FUNKCJE KONTROLNE ///////////////////////////////////////////////////

    private void Start() { ins = this; }

    /// <summary>
    /// isProcessing guards against several share sheets being opened at once.
    /// </summary>
    public void Udostepnij() { if(!isProcessing) { StartCoroutine(UdostepnijZrzutEkranu()); } }

    void OnApplicationFocus(bool focus) { isFocus = focus; }

    //////////////////////////////////////////////////////////////////////////

    IEnumerator UdostepnijZrzutEkranu() {
        isProcessing = true;
        yield return new WaitForEndOfFrame();

        string wiadomosc = tekstWiadomosci + "\n" +  linkDoGooglePay;
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
        // Call<AndroidJavaObject> is used because these Intent setters return the Intent itself.
        intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
        intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), tytulWiadomosci);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), wiadomosc);

		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
        AndroidJavaObject chooser = 
            intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, tytulWiadomosci);
        currentActivity.Call ("startActivity", chooser);

        // Waits one real-time second so focus is lost first. Without it, WaitUntil could pass at
        // once while isFocus is still true.
        yield return new WaitForSecondsRealtime(1);

        yield return new WaitUntil(() => isFocus);

        isProcessing = false;
    }
}
