/*
 * Flips the Image on this object through three sprites every 0.2 seconds. Start shows spriteMae,
 * then spriteNaka and spriteAto follow. changeSprite2 to changeSprite4 then repeat that same
 * order, so one cycle takes 0.6 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class NamiKirikae : MonoBehaviour {

	public Sprite spriteMae;
	public Sprite spriteNaka;
	public Sprite spriteAto;

	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<Image> ().sprite = spriteMae;
		Invoke ("changeSprite", 0.2f);
	}
	
	public void changeSprite () 
	{
		gameObject.GetComponent<Image> ().sprite = spriteNaka;
		Invoke ("changeSprite1", 0.2f);
	}
	public void changeSprite1 () 
	{
		gameObject.GetComponent<Image> ().sprite = spriteAto;
		Invoke ("changeSprite2", 0.2f);
	}
	public void changeSprite2 () 
	{
		gameObject.GetComponent<Image> ().sprite = spriteMae;
		Invoke ("changeSprite3", 0.2f);
	}
	public void changeSprite3 () 
	{
		gameObject.GetComponent<Image> ().sprite = spriteNaka;
		Invoke ("changeSprite4", 0.2f);
	}
	public void changeSprite4 () 
	{
		gameObject.GetComponent<Image> ().sprite = spriteAto;
		// Chains back to changeSprite2 rather than to Start, so the loop keeps itself going
		// through Invoke alone until the object is destroyed.
		Invoke ("changeSprite2", 0.2f);
	}
}
