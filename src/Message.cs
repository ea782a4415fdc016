/*
 * Shows a line of text, choosing the Japanese or the English argument from Global.instance.jpn.
 * OnView hides the text again after the given number of seconds, while OnView2 leaves it up until
 * OnClose is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Message : MonoBehaviour {

	public Text messageText;
	public GameObject message;

	public void OnView (float secound,string jpn, string eng)
	{
		if (Global.instance.jpn) {
			messageText.text = jpn;
		} else {
			messageText.text = eng;
		}

		message.SetActive (true);
		// Cancelling first drops any close still pending from an earlier message. Example: a 2
		// second message shown 1.5 seconds into another one stays up for its full 2 seconds.
		CancelInvoke ();
		Invoke ("OnClose",secound);


	}
	public void OnView2 (string jpn, string eng)
	{
		if (Global.instance.jpn) {
			messageText.text = jpn;
		} else {
			messageText.text = eng;
		}

		message.SetActive (true);
		CancelInvoke ();
	}

	public void OnClose ()
	{
		gameObject.SetActive (false);
		// Cancels the timer still pending when the message is closed before it fires.
		CancelInvoke ();
	}

}
