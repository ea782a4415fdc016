/*
 * Shows a sequence of sprites one frame per 0.1 seconds, then plays a sound and starts the
 * fade-out once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ending : MonoBehaviour {

	public Image image;
	public Sprite[] sprites;
	int counter;
	float passtime;
	bool complete;

	void Awake () {
		counter = 0;
		passtime = 0.1f;
		complete = false;
	}//Awake()

	void Update () {
		if (!complete) {
			passtime -= Time.deltaTime;
			if (passtime <= 0) {
				passtime = 0.1f;
				// With 3 sprites, frames show at 0.1, 0.2 and 0.3 s, and completion fires on the
				// next tick at 0.4 s.
				if (counter < sprites.Length) {
					image.sprite = sprites [counter];
					counter++;
				} else {
					OnComplate ();
					complete = true;
				}
			}
		}
	}//update()

	void OnComplate(){
		AudioManager.instance.PlaySE (3);
		GameObject.Find ("FadeOut").GetComponent<FadeOutScreen> ().OnStart ();
	}//OnComplate()


}//class
