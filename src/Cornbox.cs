/*
 * Runs a ten-switch puzzle in the corn field. Each button shows or hides its switch object and
 * sets a matching Global flag to whether that switch is now in its solved state. Switches 1, 4, 5,
 * 6 and 8 are solved when off, and 2, 3, 7, 9 and 10 when on, so the handlers for the first group
 * invert the flag. OnEnter checks all ten flags plus ta5, and if all of them hold it sets po7 and
 * moves to the next scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cornbox : MonoBehaviour {//トウモロコシの畑


	public GameObject sw1;
	public GameObject sw2;
	public GameObject sw3;
	public GameObject sw4;
	public GameObject sw5;
	public GameObject sw6;
	public GameObject sw7;
	public GameObject sw8;
	public GameObject sw9;
	public GameObject sw10;


	/// <summary>
	/// Every scene entry resets the switches to off and their flags to match: off is correct for 1,
	/// 4, 5, 6 and 8, wrong for the rest.
	/// </summary>
	void Awake(){
		sw1.SetActive (false);
		sw2.SetActive (false);
		sw3.SetActive (false);
		sw4.SetActive (false);
		sw5.SetActive (false);
		sw6.SetActive (false);
		sw7.SetActive (false);
		sw8.SetActive (false);
		sw9.SetActive (false);
		sw10.SetActive (false);
		Global.instance.s1 = true;
		Global.instance.s4 = true;
		Global.instance.s5 = true;
		Global.instance.s6 = true;
		Global.instance.s8 = true;
		Global.instance.s2 = false;
		Global.instance.s3 = false;
		Global.instance.s7 = false;
		Global.instance.s9 = false;
		Global.instance.s10 = false;
	}//Awake()



	public void OnEnter(){
		// Example: turning on 2, 3, 7, 9 and 10 and leaving the rest off makes all ten flags true.
		// Any other pattern, or ta5 still false, only plays the fail sound.
		if (Global.instance.s1 && Global.instance.s2 && Global.instance.s3 && Global.instance.s4 && Global.instance.s5 && Global.instance.s6 && Global.instance.s7 && Global.instance.s8 && Global.instance.s9 && Global.instance.s10 && Global.instance.ta5) {
			Global.instance.po7 = true;
			AudioManager.instance.PlaySE (4);
			// po7 is set before GotoCornbox1 runs, so it is already in Global when the scene
			// change starts.
			GetComponent<MoveMethod> ().GotoCornbox1 ();
		} else {
			AudioManager.instance.PlaySE (2);
		}
	}

	/// <summary>
	/// For switches 1, 4, 5, 6 and 8, turning the switch on makes the flag false, since off is
	/// their solved position.
	/// </summary>
	public void OnSw1(){
		AudioManager.instance.PlaySE (2);
		sw1.SetActive (true);
		Global.instance.s1 = false;
	}
	public void OffSw1(){
		AudioManager.instance.PlaySE (2);
		sw1.SetActive (false);
		Global.instance.s1 = true;
	}

	/// <summary>
	/// For switches 2, 3, 7, 9 and 10, the flag follows the switch, because on is solved.
	/// </summary>
	public void OnSw2(){
		AudioManager.instance.PlaySE (2);
		sw2.SetActive (true);
		Global.instance.s2 = true;
	}
	public void OffSw2(){
		AudioManager.instance.PlaySE (2);
		sw2.SetActive (false);
		Global.instance.s2 = false;
	}

	public void OnSw3(){
		AudioManager.instance.PlaySE (2);
		sw3.SetActive (true);
		Global.instance.s3 = true;
	}
	public void OffSw3(){
		AudioManager.instance.PlaySE (2);
		sw3.SetActive (false);
		Global.instance.s3 = false;
	}

	public void OnSw4(){
		AudioManager.instance.PlaySE (2);
		sw4.SetActive (true);
		Global.instance.s4 = false;
	}
	public void OffSw4(){
		AudioManager.instance.PlaySE (2);
		sw4.SetActive (false);
		Global.instance.s4 = true;
	}

	public void OnSw5(){
		AudioManager.instance.PlaySE (2);
		sw5.SetActive (true);
		Global.instance.s5 = false;
	}
	public void OffSw5(){
		AudioManager.instance.PlaySE (2);
		sw5.SetActive (false);
		Global.instance.s5 = true;
	}

	public void OnSw6(){
		AudioManager.instance.PlaySE (2);
		sw6.SetActive (true);
		Global.instance.s6 = false;
	}
	public void OffSw6(){
		AudioManager.instance.PlaySE (2);
		sw6.SetActive (false);
		Global.instance.s6 = true;
	}

	public void OnSw7(){
		AudioManager.instance.PlaySE (2);
		sw7.SetActive (true);
		Global.instance.s7 = true;
	}
	public void OffSw7(){
		AudioManager.instance.PlaySE (2);
		sw7.SetActive (false);
		Global.instance.s7 = false;
	}

	public void OnSw8(){
		AudioManager.instance.PlaySE (2);
		sw8.SetActive (true);
		Global.instance.s8 = false;
	}
	public void OffSw8(){
		AudioManager.instance.PlaySE (2);
		sw8.SetActive (false);
		Global.instance.s8 = true;
	}

	public void OnSw9(){
		AudioManager.instance.PlaySE (2);
		sw9.SetActive (true);
		Global.instance.s9 = true;
	}
	public void OffSw9(){
		AudioManager.instance.PlaySE (2);
		sw9.SetActive (false);
		Global.instance.s9 = false;
	}

	public void OnSw10(){
		AudioManager.instance.PlaySE (2);
		sw10.SetActive (true);
		Global.instance.s10 = true;
	}
	public void OffSw10(){
		AudioManager.instance.PlaySE (2);
		sw10.SetActive (false);
		Global.instance.s10 = false;
	}




}//class
