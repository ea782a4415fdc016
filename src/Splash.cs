/*
 * Fades an Image in and out, then loads another scene: Start computes per-second alpha rates and
 * schedules FadeOut after secondsIN plus delay, Update moves alpha each frame, and OnGUI copies it
 * to the Image. Start also asks AdMobManager for an interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Splash : MonoBehaviour {
    private Color color;
    private Image image;
    private float variationIN;
    private float variationOUT;
    public float secondsIN;
    public float secondsOUT;
    public float delay;
    public string sceneName;
    private bool fadeIn = true;

    void Awake()
    {
        image = gameObject.GetComponent<Image>();
        color = image.color;
        color.a = 0;
        image.color = color;
    }

    void Start()
    {
        // Rates are alpha per second: secondsIN 2 gives 0.5, so alpha rises from 0 to 1 in 2
        // seconds.
        variationIN = 1 / secondsIN;
        variationOUT = 1 / secondsOUT;
        Invoke("FadeOut", secondsIN + delay);

        AdMobManager.instance.RequestInterstitial();
    }

    void Update()
    {
        if (fadeIn) 
        {
            color.a += variationIN * Time.deltaTime;

        }  
        else 
        {
            color.a -= variationOUT * Time.deltaTime;
            if (color.a <= 0)
            {
                SceneManager.LoadScene(sceneName);
            }
        }
    }

    void OnGUI()
    {
        image.color = color;
    }

    void FadeOut()
    {
        fadeIn = false;
    }
}
