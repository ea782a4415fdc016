/*
 * Lets the player fill five slots, kinob1 to kinob5, with any of items 13 to 17, and pick up item
 * 11, keeping the progress in Global so that a reloaded scene matches it. Awake removes each slot
 * whose flag no1 to no5 is already set, and removes item11 once its status is non-empty. Each
 * OnUseKinobN call works only when the selected item is one of 13 to 17: it consumes the item
 * through Item.OnUse, plays sound effect 5, sets noN and destroys that slot. When status 13 to 17
 * all read "used", it sets ta4 and, after 0.8 seconds, moves on through MoveMethod.GotoKinobz,
 * which needs a MoveMethod on this same GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kinobox : MonoBehaviour {

	/// <summary>
	/// First of five slot objects, each paired with its own Global flag no1 to no5 in Awake and in
	/// its OnUseKinobN method. Awake tests the reference before destroying it, so a slot left
	/// unassigned is skipped there.
	/// </summary>
	public GameObject kinob1;
	public GameObject kinob2;
	public GameObject kinob3;
	public GameObject kinob4;
	public GameObject kinob5;
	/// <summary>
	/// Pickup object for item 11. OnGetItem11 destroys it after adding the item, and Awake destroys
	/// it when Global.instance.status[11] already holds any value other than the empty string.
	/// </summary>
	public GameObject item11;

	/// <summary>
	/// Inventory component found by name in Awake; its selected field decides which item a slot
	/// press consumes.
	/// </summary>
	private Item item;
	/// <summary>
	/// Set in the inspector; only NoGetItem uses it, to show a timed notice.
	/// </summary>
	public Message message;



	// Use this for initialization
	void Awake () 
	{
		// Requires a GameObject named "Item" with an Item component in the loaded scene; otherwise
		// this line throws and the slot checks below never run.
		item = GameObject.Find ("Item").GetComponent<Item> ();

		// Restores saved progress: a slot whose flag is set was filled earlier, so it is removed
		// before the player sees it.
		if (kinob1 && Global.instance.no1) {
			Destroy (kinob1);
		} 
		if (kinob2 && Global.instance.no2) {
			Destroy (kinob2);
		}
		if (kinob3 && Global.instance.no3) {
			Destroy (kinob3);
		}
		if (kinob4 && Global.instance.no4) {
			Destroy (kinob4);
		}
		if (kinob5 && Global.instance.no5) {
			Destroy (kinob5);
		}
		// Any status string counts here, so once item 11 has a status the pickup stays gone on
		// every later load.
		if (item11 && Global.instance.status[11]!=string.Empty) {
			Destroy (item11);
		} 
	}

	/// <summary>
	/// Handles a press on slot 1. The five branches differ only in the number passed to item.OnUse,
	/// so any of items 13 to 17 is accepted. Any other selected value does nothing, with no sound
	/// or message.
	/// </summary>
	public void OnUseKinob1 ()
	{
		if (item.selected == 13) {
			item.OnUse(13);
			AudioManager.instance.PlaySE (5);
			Global.instance.no1 = true;
			Destroy (kinob1);

			// The completion test runs after item.OnUse, so any status change OnUse makes for the
			// item just placed is already visible. Example: with 13 to 16 reading "used" and 17
			// placed now, the test passes only if status[17] also reads "used" by this point. The
			// slot flags no1 to no5 are not consulted.
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				// Saved flag that MoveMethod.GotoKinobox reads, so that from then on it sends the
				// player to kinobz2 instead of kinobox.
				Global.instance.ta4 = true;
				// Delays the scene change by 0.8 seconds, so the sound starts and the slot
				// disappears before the next scene loads. Invoke finds JpKinobz by its name
				// string, so renaming that method stops the jump without a compile error.
				Invoke ("JpKinobz", 0.8f);
			} 

		} 

		else if(item.selected == 14){
			item.OnUse(14);
			AudioManager.instance.PlaySE (5);
			Global.instance.no1 = true;
			Destroy (kinob1);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 15){
			item.OnUse(15);
			AudioManager.instance.PlaySE (5);
			Global.instance.no1 = true;
			Destroy (kinob1);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 16){
			item.OnUse(16);
			AudioManager.instance.PlaySE (5);
			Global.instance.no1 = true;
			Destroy (kinob1);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 17){
			item.OnUse(17);
			AudioManager.instance.PlaySE (5);
			Global.instance.no1 = true;
			Destroy (kinob1);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			}
		}
	}

	/// <summary>
	/// Same flow as OnUseKinob1, but it sets no2 and destroys kinob2, so on the next Awake this
	/// flag removes only slot 2.
	/// </summary>
	public void OnUseKinob2 ()
	{
		if (item.selected == 13) {
			item.OnUse(13);
			AudioManager.instance.PlaySE (5);
			Global.instance.no2 = true;
			Destroy (kinob2);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		} 

		else if(item.selected == 14){
			item.OnUse(14);
			AudioManager.instance.PlaySE (5);
			Global.instance.no2 = true;
			Destroy (kinob2);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 15){
			item.OnUse(15);
			AudioManager.instance.PlaySE (5);
			Global.instance.no2 = true;
			Destroy (kinob2);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 16){
			item.OnUse(16);
			AudioManager.instance.PlaySE (5);
			Global.instance.no2 = true;
			Destroy (kinob2);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}
			
		else if(item.selected == 17){
			item.OnUse(17);
			AudioManager.instance.PlaySE (5);
			Global.instance.no2 = true;
			Destroy (kinob2);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}
	}

	/// <summary>
	/// Slot 3 version, setting no3 and removing kinob3. Because every slot accepts any of items 13
	/// to 17, the items can be placed in any order and in any pairing.
	/// </summary>
	public void OnUseKinob3 ()
	{
		if (item.selected == 13) {
			item.OnUse(13);
			AudioManager.instance.PlaySE (5);
			Global.instance.no3 = true;
			Destroy (kinob3);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		} 

		else if(item.selected == 14){
			item.OnUse(14);
			AudioManager.instance.PlaySE (5);
			Global.instance.no3 = true;
			Destroy (kinob3);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 15){
			item.OnUse(15);
			AudioManager.instance.PlaySE (5);
			Global.instance.no3 = true;
			Destroy (kinob3);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 16){
			item.OnUse(16);
			AudioManager.instance.PlaySE (5);
			Global.instance.no3 = true;
			Destroy (kinob3);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 17){
			item.OnUse(17);
			AudioManager.instance.PlaySE (5);
			Global.instance.no3 = true;
			Destroy (kinob3);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			}
		}
	}
	/// <summary>
	/// Slot 4 version, setting no4 and removing kinob4. Whichever slot receives the item that
	/// completes the status test is the one that sets ta4 and queues the jump.
	/// </summary>
	public void OnUseKinob4 ()
	{
		if (item.selected == 13) {
			item.OnUse(13);
			AudioManager.instance.PlaySE (5);
			Global.instance.no4 = true;
			Destroy (kinob4);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		} 

		else if(item.selected == 14){
			item.OnUse(14);
			AudioManager.instance.PlaySE (5);
			Global.instance.no4 = true;
			Destroy (kinob4);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 15){
			item.OnUse(15);
			AudioManager.instance.PlaySE (5);
			Global.instance.no4 = true;
			Destroy (kinob4);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 16){
			item.OnUse(16);
			AudioManager.instance.PlaySE (5);
			Global.instance.no4 = true;
			Destroy (kinob4);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 17){
			item.OnUse(17);
			AudioManager.instance.PlaySE (5);
			Global.instance.no4 = true;
			Destroy (kinob4);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			}
		}
	}

	/// <summary>
	/// Slot 5 version. Example: with 13 to 16 already used, selecting 17 here runs item.OnUse(17),
	/// plays sound 5, sets no5 and destroys kinob5. If status[17] now reads "used", it also sets
	/// ta4 and queues JpKinobz.
	/// </summary>
	public void OnUseKinob5 ()
	{
		if (item.selected == 13) {
			item.OnUse(13);
			AudioManager.instance.PlaySE (5);
			Global.instance.no5 = true;
			Destroy (kinob5);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		} 

		else if(item.selected == 14){
			item.OnUse(14);
			AudioManager.instance.PlaySE (5);
			Global.instance.no5 = true;
			Destroy (kinob5);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 15){
			item.OnUse(15);
			AudioManager.instance.PlaySE (5);
			Global.instance.no5 = true;
			Destroy (kinob5);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 16){
			item.OnUse(16);
			AudioManager.instance.PlaySE (5);
			Global.instance.no5 = true;
			Destroy (kinob5);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			} 
		}

		else if(item.selected == 17){
			item.OnUse(17);
			AudioManager.instance.PlaySE (5);
			Global.instance.no5 = true;
			Destroy (kinob5);
			if (Global.instance.status [13] == "used" && Global.instance.status [14] == "used" && Global.instance.status [15] == "used" && Global.instance.status [16] == "used" && Global.instance.status [17] == "used") {
				Global.instance.ta4 = true;
				Invoke ("JpKinobz", 0.8f);
			}
		}
	}

	/// <summary>
	/// Runs 0.8 seconds after the completing placement and hands the scene change to the MoveMethod
	/// on this GameObject, which loads kinobz through Move.
	/// </summary>
	void JpKinobz ()
	{
		GetComponent<MoveMethod> ().GotoKinobz ();
	}
	public void OnGetItem11 ()
	{
		// Adds item 11 first and only then destroys the pickup; Awake's status[11] check keeps the
		// pickup from returning on reload.
		GameObject.Find ("Item").GetComponent<Item> ().OnGet (11);
		Destroy (item11);

	}
	public void NoGetItem ()
	{
		// Shows the notice for 2 seconds, in Japanese or English according to Global.instance.jpn.
		message.OnView (2, "まだ取れない","I can not take it yet.");

	}
}
