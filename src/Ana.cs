/*
 * Handles the cave pickups, the cassette-tape use and a four-digit dial lock, all through shared
 * progress in Global. Awake removes objects the saved status marks as gone and restores the dial
 * digits. A correct code leads to another scene after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ana : MonoBehaviour {

	public GameObject item7;
	public GameObject item9;
	public GameObject ana2a;
	public GameObject ana1;

	Item item;

	public Message message;
	public Text[] pass1_text;

	void Awake () {
		item = GameObject.Find ("Item").GetComponent<Item> ();
		// A non-empty status means the item was already taken, so its pickup is removed on
		// re-entry. The null checks let scenes without these objects reuse the script.
		if (item7 && Global.instance.status[7] != "") {
			Destroy (item7);
		}
		if (item9 && Global.instance.status[9] != "") {
			Destroy (item9);
		}
		if (ana2a && Global.instance.status [8] == "used") {
			Destroy (ana2a);
		}
		if (ana1 && Global.instance.status [8] == "used") {
			Destroy (ana1);
		}
		//暗号
		if(pass1_text.Length != 0){
			for (int i = 0; i < pass1_text.Length; i++) {
				pass1_text [i].text = Global.instance.pass1 [i].ToString ();
			}
		}
	}//Awake()



	public void OnGetItem7() {
		GameObject.Find ("Item").GetComponent<Item> ().OnGet (7);
		Destroy (item7);
	}
	public void OnGetItem9() {
		GameObject.Find ("Item").GetComponent<Item> ().OnGet (9);
		Destroy (item9);
	}

	public void OnUseItem8() {
		// Both branches use item 8, remove both ana objects and stop the honoo music. When status
		// 1 is non-empty, the first branch also grants 2 and uses 1.
		if(item.selected == 8){
			if (Global.instance.status[1] != "") {
				item.OnUse (8);
				item.OnGet2 (2);
				item.OnUse (1);
				Destroy (ana1);
				Destroy (ana2a);
				AudioManager.instance.StopBGM_honoo ();
				AudioManager.instance.PlaySE (6);
			}else{
				item.OnUse (8);
				Destroy (ana1);
				Destroy (ana2a);
				AudioManager.instance.StopBGM_honoo ();
				AudioManager.instance.PlaySE (6);
			}
		}
	}//OnUseItem8()//カセットテープ




	//暗号-------------------------------------------
	public void Onpass1(int i){
		// Once po9 is set, the dial is locked. Each press steps one digit with wrap: 9 becomes 10,
		// then is reset to 0.
		if (!Global.instance.po9) {
			AudioManager.instance.PlaySE (2);
			Global.instance.pass1 [i]++;
			if (Global.instance.pass1[i] > 9) {
				Global.instance.pass1 [i] = 0;
			}
			pass1_text [i].text = Global.instance.pass1 [i].ToString ();
		}
	}
	public void Onpass1enter(){
		// Compares the displayed texts, which Onpass1 keeps equal to Global.pass1. 4155 solves the
		// lock, 2135 gets one hint and any other code gets another.
		if(pass1_text[0].text == "4" && pass1_text[1].text == "1" && pass1_text[2].text == "5" && pass1_text[3].text == "5"){
			Global.instance.po9 = true;
			item.OnUse (1);
			item.OnUse (2);
			AudioManager.instance.PlaySE (2);
			// Invoke finds OnComplete by name, so renaming that method would silently stop the
			// scene change.
			Invoke ("OnComplete", 0.8f);
		}else if(pass1_text[0].text == "2" && pass1_text[1].text == "1" && pass1_text[2].text == "3" && pass1_text[3].text == "5"){
			message.OnView (2f, "だめだ…あの謎の石を見てみよう…", "No...Let's see a mysterious stone");
			AudioManager.instance.PlaySE (2);
		}else{
			message.OnView (2f, "だめだ…このマークは何だろう", "No...What is this mark?");
			AudioManager.instance.PlaySE (2);
		}
	}
	public void OnComplete(){
		GetComponent<MoveMethod> ().GotoAna6 ();
	}



}//class
