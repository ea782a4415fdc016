/*
 * Awake clears po2 to po5 each time this loads. OnReba checks whether those four flags and ta3 are
 * all true. If so, it sets po1, consumes item 4 and, after speed seconds, plays sound 2 and calls
 * GotoWakabox2 on this object's MoveMethod. Otherwise it only plays sound 2.
 */
using UnityEngine;

public class Reba : MonoBehaviour {

	public float speed;
	private Item item;

	void Awake ()
	{
		item = GameObject.Find ("Item").GetComponent<Item> ();
		Global.instance.po2 = false;
		Global.instance.po3 = false;
		Global.instance.po4 = false;
		Global.instance.po5 = false;
	}

	public void OnReba ()
	{
		if (Global.instance.po2 && Global.instance.po3 && Global.instance.po4 && Global.instance.po5 && Global.instance.ta3) {
			Global.instance.po1 = true;
			item.OnUse (4);
			Invoke ("OnComplete", speed);
		}
		else {
			AudioManager.instance.PlaySE (2);	
		} 
	}

	void OnComplete ()
	{
		AudioManager.instance.PlaySE (2);
		GetComponent<MoveMethod> ().GotoWakabox2 ();
	}
}
