/*
 * Controls a settings panel: Start syncs the sound-effect icon and volume slider from
 * AudioManager, the handlers toggle the language and sound-effect flags and set one volume on
 * every background source, and opening or closing swaps ad banners. Settings are written to
 * PlayerPrefs only in OnClose.
 */
using UnityEngine;
using UnityEngine.UI;

public class SystemWindow : MonoBehaviour {
    public GameObject system;
    public GameObject howplay;
    public Image language_bg;
    public Sprite jpn_bg;
    public Sprite eng_bg;
    public Image se_bg;
    public Sprite se_on;
    public Sprite se_off;
    public Slider slider;

    // Use this for initialization
    void Start () {
        if (AudioManager.instance.se) {
            se_bg.sprite = se_on;
        }
        else {
            se_bg.sprite = se_off;
        }

        // The slider starts from the taki source alone; OnVolumeBGM keeps all five sources equal,
        // so that one reading stands for all.
        slider.value = AudioManager.instance.AudioSource_BGM_taki.volume;
    }

    public void OnOpen() {
        system.SetActive (true);
        AudioManager.instance.PlaySE(0);

        // Opening destroys the first banner and requests the second, and OnClose reverses this, so
        // the panel shows the second banner while open and the first after closing.
        AdMobManager.instance.DestroyBanner();
        AdMobManager.instance.RequestBanner2();
    }

    public void OnClose() {
        system.SetActive (false);
        AudioManager.instance.PlaySE(0);

        AdMobManager.instance.DestroyBanner2();
        AdMobManager.instance.RequestBanner();

        // Booleans are stored as 1 for true and 0 for false under the keys jpn, se and bgm.
        PlayerPrefs.SetInt("jpn", System.Convert.ToInt32(Global.instance.jpn));
        PlayerPrefs.SetInt("se", System.Convert.ToInt32(AudioManager.instance.se));
        PlayerPrefs.SetInt("bgm", System.Convert.ToInt32(AudioManager.instance.bgm));
    }

    public void HowPlayon() {
        howplay.SetActive (true);
        AudioManager.instance.PlaySE(0);
    }

    public void HowPlayoff() {
        howplay.SetActive (false);
        AudioManager.instance.PlaySE(0);
    }

    public void OnJpn()
    {
        AudioManager.instance.PlaySE(0);
        language_bg.sprite = jpn_bg;
        Global.instance.jpn = true;
    }

    public void OnEng()
    {
        AudioManager.instance.PlaySE(0);
        language_bg.sprite = eng_bg;
        Global.instance.jpn = false;
    }

    public void OnSE()
    {
        if (AudioManager.instance.se) {
            AudioManager.instance.se = false;
            se_bg.sprite = se_off;
        }
        else {
            AudioManager.instance.se = true;
            se_bg.sprite = se_on;
        }

        AudioManager.instance.PlaySE (0);
    }

    public void OnVolumeBGM()
    {
        AudioManager.instance.AudioSource_BGM_taki.volume = slider.value;
        AudioManager.instance.AudioSource_BGM_nami.volume = slider.value;
        AudioManager.instance.AudioSource_BGM_honoo.volume = slider.value;
        AudioManager.instance.AudioSource_BGM_kaze.volume = slider.value;
        AudioManager.instance.AudioSource_BGM_mati.volume = slider.value;

    }

    public void OnPolicy() {
        AudioManager.instance.PlaySE(0);
        // Opens the privacy policy page in the system browser.
        Application.OpenURL("http://game-studio.example/privacy.html");
    }

}
