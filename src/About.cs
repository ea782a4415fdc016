/*
 * Shows a popup with an item's name in the current language and plays a punch-scale when it opens.
 * Its buttons close the popup or combine items through the scene's Item component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class About : MonoBehaviour {

	public string japanese;
	public string english;
	[HideInInspector] public Text iName;

	Item item;

	public GameObject obj;
	private Vector3 scale;


	//------------------------------------------------------------
	void Start () {
		scale = obj.transform.localScale;
		iTween.PunchScale (obj, iTween.Hash ("x", 0.2, "y", 0.2, "time", 0.5f));
	}//Start()


	//------------------------------------------------------------
	void Awake(){
		item = GameObject.Find ("Item").GetComponent<Item> ();
		iName = this.gameObject.transform.Find ("AboutBG/itemname").GetComponent<Text> ();
		// Calling OnGUI here sets the label before the first frame. Later GUI events rewrite it,
		// so a language switch shows at once.
		OnGUI ();
	}//Awake()

	void OnGUI(){
		if (Global.instance.jpn) {
			iName.text = japanese;
		} else {
			iName.text = english;
		}
	}//OnGUI()

	public void SetName(string JPN, string ENG){
		japanese = JPN;
		english = ENG;
	}//SetName()

	public void OnClose(){
		item.OnDeselect ();
		Destroy (this.gameObject);
	}//OnClose()

	/// <summary>
	/// Both use buttons do the same swap: each acts only when Item's selection matches its own
	/// item, then uses 7 and 8 and grants 9.
	/// </summary>
	public void OnUseItem7() {//ボイスコーダー
		if (item.selected == 7) {
			item.OnUse (7);
			item.OnUse (8);
			item.OnGet (9);
			Destroy (this.gameObject);
		}
	}

	public void OnUseItem8() {//カセットテープ
		if (item.selected == 8) {
			item.OnUse (7);
			item.OnUse (8);
			item.OnGet (9);
			Destroy (this.gameObject);
		}
	}
}//class
