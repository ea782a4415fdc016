/*
 * Fades an Image by changing only its alpha, 0.05 per frame, keeping the colour it had at Start.
 * Setting isFadeIn lowers alpha until it reaches 0 and then disables the image. Setting isFadeOut
 * enables the image and raises alpha until it reaches 1. The step is per frame, not per second, so
 * a full fade takes about 20 frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class Meiten : MonoBehaviour {

	float red,green,blue,alfa;
	public bool isFadeOut=false;
	public bool isFadeIn=false;
	Image fadeImage;
	// フェードによる透過率の変化スピード
	float fadeSpeed = 0.05f;
	// Use this for initialization
	void Start () {
		fadeImage = GetComponent<Image>();
		red = fadeImage.color.r;
		green = fadeImage.color.g;
		blue = fadeImage.color.b;
		alfa = fadeImage.color.a;
	}

	void Update ()
	{
		// Both flags can be true at once; the two steps then cancel out in each frame.
		if (isFadeIn) {
			StartFadeIn ();
		}
		
		if (isFadeOut) {
			StartFadeOut1 ();
		}
	}

	private void StartFadeIn ()
	{
		alfa -= fadeSpeed;
		SetAlpha ();
		if (alfa <= 0) {
			isFadeIn = false;
			fadeImage.enabled = false;
		}
	}

	private void StartFadeOut1 ()
	{
		fadeImage.enabled = true;
		alfa += fadeSpeed;
		SetAlpha ();
		if (alfa >= 1) {
			isFadeOut = false;
		}
	}

	private void StartFadeOut ()
	{
		fadeImage.enabled = true;
		alfa += fadeSpeed;
		SetAlpha ();
		if (alfa >= 1) {
			isFadeOut = false;
		}

		Invoke ("OnComplate", 1f);
	}
	private void SetAlpha()
	{
		fadeImage.color = new Color(red,green,blue,alfa);
	}
	private void OnComplate ()
	{
		GameObject.Find ("FadeOut").GetComponent<FadeOutScreen> ().OnStart ();

	}



}
