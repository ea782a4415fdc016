/*
 * Each frame requests a looping iTween punch-scale on obj of 0.2 in x and y, lasting 7 seconds
 * after a 3 second delay.
 */
using UnityEngine;

public class Background2 : MonoBehaviour {

	public GameObject obj;
	private Vector3 scale;

	void Update () {
		scale = obj.transform.localScale;
		iTween.PunchScale (obj, iTween.Hash ("x", 0.2, "y", 0.2, "delay", 3, "time", 7f, "loopType", "loop"));
	}
}
