/*
 * Each frame requests a looping iTween punch-scale on obj of 0.08 in x and y, lasting 7 seconds
 * after a 1 second delay.
 */
using UnityEngine;

public class Background : MonoBehaviour {

	public GameObject obj;
	private Vector3 scale;

	void Update () {
		scale = obj.transform.localScale;
		iTween.PunchScale (obj, iTween.Hash ("x", 0.08, "y", 0.08, "delay", 1, "time", 7f, "loopType", "loop"));
	}
}
