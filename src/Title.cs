/*
 * Awake hides Continue when no saved scene name exists; both buttons request a banner, switch
 * sound effects and music on, play a click and start the fade, and only OnLoadBtn sets
 * Global.instance.load.
 */
using UnityEngine;
using UnityEngine.UI;

public class Title : MonoBehaviour {
    public FadeOutScreen fadeout;
    public GameObject ContinueBtn;

    void Awake ()
    {
        // GetString returns an empty string for a missing key, so a first run hides Continue.
        if (PlayerPrefs.GetString ("presentScene") == string.Empty) {
            ContinueBtn.SetActive(false);
        }
    }

    public void OnStartBtn()
    {
        AdMobManager.instance.RequestBanner();
        AudioManager.instance.se = true;
        AudioManager.instance.bgm = true;
        AudioManager.instance.PlaySE(0);
        fadeout.OnStart();
    }

    public void OnLoadBtn()
    {
        AdMobManager.instance.RequestBanner();
        AudioManager.instance.se = true;
        AudioManager.instance.bgm = true;
        Global.instance.load = true;
        AudioManager.instance.PlaySE(0);
        fadeout.OnStart ();
    }
}
