/*
 * On start, waits 0.8 seconds, then plays sound effect 4 and moves to kinobz2 through MoveMethod.
 */
using UnityEngine;

public class Kinobz : MonoBehaviour {

	void Start ()
	{
		Invoke ("JnpKinobz2", 0.8f);
	}

	public void JnpKinobz2 ()
	{
		AudioManager.instance.PlaySE (4);
		GetComponent<MoveMethod> ().GotoKinobz2 ();
	}
}
