/*
 * Keeps Global.instance.po2 in step with a slider. Start forces the value to 1 and sets po2.
 * Update acts only when the value differs from the last one seen: po2 becomes true at 1 and false
 * at 2, 3 or 4, and any other value leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reba1 : MonoBehaviour {

	public Slider slider1;
	private float level;
	// Use this for initialization
	void Start () 
	{
		slider1 = GetComponent<Slider> ();
		slider1.value = 1;
		level = slider1.value;
		Global.instance.po2 = true;
	}

	void Update ()
	{
		if (slider1.value != level) {
			level = slider1.value;

			if (slider1.value == 1f) {
				Global.instance.po2 = true;
			}
			else if (slider1.value == 2f) {
				
				Global.instance.po2 = false;
			}
			else if (slider1.value == 3f) {
				Global.instance.po2 = false;
			}
			else if (slider1.value == 4f) {
				Global.instance.po2 = false;
			}
		}

	}

	public void MoveSlider ()
	{
		AudioManager.instance.PlaySE (2);
		Debug.Log ("Moving");
	}

}
