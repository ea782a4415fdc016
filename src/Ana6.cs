/*
 * After 0.4 seconds, hands off to MoveMethod.GotoAna4 on the same object.
 */
using UnityEngine;

public class Ana6 : MonoBehaviour {

	void Start () {
		Invoke ("Jyanpu", 0.4f);
	}//Start()

	public void Jyanpu(){
		GetComponent<MoveMethod> ().GotoAna4 ();
	}


	
}
