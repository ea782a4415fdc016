/*
 * Animates its UI Image through three sprites at 0.12 second steps, with each Invoke starting the
 * next one. The order is 1, 2, 3, 1, 2, 3. After that, changeSprite4 calls changeSprite2 again, so
 * 1, 2, 3 repeats until the object goes away.
 */
using UnityEngine;

public class Doutaki : MonoBehaviour {

	public Sprite spriteDou1;
	public Sprite spriteDou2;
	public Sprite spriteDou3;


	void Start () {
		this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDou1;
		Invoke ("changeSprite", 0.12f);
	}

	public void changeSprite() {
		this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDou2;
		Invoke ("changeSprite1", 0.12f);
	}
	public void changeSprite1() {
		this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDou3;
		Invoke ("changeSprite2", 0.12f);
	}
	public void changeSprite2() {
		this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDou1;
		Invoke ("changeSprite3", 0.12f);
	}
	public void changeSprite3() {
		this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDou2;
		Invoke ("changeSprite4", 0.12f);
	}
	public void changeSprite4() {
		this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteDou3;
		Invoke ("changeSprite2", 0.12f);
	}
}
