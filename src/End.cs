/*
 * Home button that removes the banner, queues the interstitial ad and starts the screen fade to
 * the next scene.
 */
using UnityEngine;

public class End : MonoBehaviour {

	void Awake(){
	}//Awake()

	public void OnHome(){
		AdMobManager.instance.DestroyBanner ();
		AdMobManager.instance.viewInterstitial ();
		GameObject.Find ("FadeOut").GetComponent<FadeOutScreen> ().OnStart ();
	}
}
