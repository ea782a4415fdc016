/*
 * Holds one entry point per destination scene. Each entry point may change background music or
 * play a sound effect, may check Global flags, item statuses or the selected item, and then asks
 * Move to load the matching prefab. Several entry points choose between two scenes from a flag,
 * and some do nothing at all when their condition fails. Awake caches the Move and Item components
 * found by name, so both objects must exist before any entry point runs.
 */
using UnityEngine;

public class MoveMethod : MonoBehaviour {

	private Move move;
	private Item item;

	void Awake ()
	{
		// Either lookup throws if its named object is missing.
		move = GameObject.Find ("Move").GetComponent<Move> ();
		item = GameObject.Find ("Item").GetComponent<Item> ();
	}


	public void GotoScene1 ()
	{
		AudioManager.instance.StopBGM_nami();
		AudioManager.instance.StopBGM_taki();
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("scene1");
	}

	public void GotoTree ()
	{
		move.OnMove ("tree");
	}

	public void GotoWakabox1 ()
	{
		move.OnMove ("wakabox1");
	}

	/// <summary>
	/// With po1 set, plays sound 4 and shows wakabox2; otherwise shows wakabox4. Reba sets po1
	/// before it calls this after its delay.
	/// </summary>
	public void GotoWakabox2 ()
	{
		if (Global.instance.po1) {
			AudioManager.instance.PlaySE (4);
			move.OnMove ("wakabox2");
		}
		else {
			move.OnMove ("wakabox4");	
		} 
	}

	public void GotoScene2 ()
	{
		AudioManager.instance.StopBGM_kaze();
		AudioManager.instance.PlayBGM_nami();
		move.OnMove ("scene2");
	}

	public void GotoHasi ()
	{
		move.OnMove ("hasi");
	}

	public void GotoHasi1 ()
	{
		// Has no else branch, so until ta1 is set the press is ignored without feedback.
		if (Global.instance.ta1) {
			move.OnMove ("hasi1");
		} 
	}

	public void GotoHasi2 ()
	{
		// Proceeds only while item 4 is selected, playing sound 8 first; the item is not consumed
		// here.
		if (item.selected == 4) {
			AudioManager.instance.PlaySE (8);
			move.OnMove ("hasi2");
		} 
	}

	public void GotoHasikaiten ()
	{
		move.OnMove ("hasikaiten");
	}

	public void GotoScene3 ()
	{
		// Leaving ana calls StopBGM_honoo. If status[2] is "got", item.OnGet2(1) and item.OnUse(2)
		// run before the move, the reverse of what GotoAna does. Otherwise, with ta2 set, the
		// music is left as it is, and without it PlayBGM_taki starts.
		if (Global.instance.presentScene == "ana") {
			AudioManager.instance.StopBGM_honoo ();
			if (Global.instance.status [2] == "got") {
				item.OnGet2 (1);
				item.OnUse (2);
				move.OnMove ("scene3");
			} else {
				move.OnMove ("scene3");	
			}

		} else if(Global.instance.ta2){
			move.OnMove ("scene3");
		}
		else {
			AudioManager.instance.PlayBGM_taki();	
			move.OnMove ("scene3");
		} 

	}

	public void GotoDoubox ()
	{
		move.OnMove ("doubox");

	}

	public void GotoDouboxopen ()
	{
		AudioManager.instance.PlaySE (3);
		move.OnMove ("douboxopen");
	}

	public void GotoDoutubo ()
	{
		move.OnMove ("doutubo");
	}

	public void GotoAna ()
	{
		// Does nothing until ta2 is set. StopBGM_honoo follows PlayBGM_honoo when status[8] is
		// "used", so that music keeps playing only while status[8] is not "used". In the "used"
		// case, with status[1] "got", item.OnGet2(2) and item.OnUse(1) run before ana loads.
		if (Global.instance.ta2) {
			AudioManager.instance.PlayBGM_honoo ();
			if (Global.instance.status [8] == "used") {
				AudioManager.instance.StopBGM_honoo ();
				if (Global.instance.status [1] == "got") {
					item.OnGet2 (2);
					item.OnUse (1);
					move.OnMove ("ana");
				} else {
					move.OnMove ("ana");	
				}

			} else {
				move.OnMove ("ana");	
			}
		}
	}

	public void GotoAna5 ()
	{
		if (Global.instance.status [8] == "used") {
			move.OnMove ("ana5");
		} 
	}

	public void GotoAna2 ()
	{
		move.OnMove ("ana2");
	}

	public void GotoAna4 ()
	{
		// po9 chooses ana4, with sound 7, over ana3. GotoAna6 uses the same flag but does nothing
		// when it is false.
		if (Global.instance.po9) {
			AudioManager.instance.PlaySE (7);
			move.OnMove ("ana4");
		}
		else {
			move.OnMove ("ana3");	
		} 
	}

	public void GotoAna6 ()
	{
		if (Global.instance.po9) {
			move.OnMove ("ana6");
		}
	}

	public void GotoScene4 ()
	{
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("scene4");
	}

	public void GotoCornbox ()
	{
		move.OnMove ("cornbox");
	}

	public void GotoCornbox1 ()
	{
		if (Global.instance.po7) {
			AudioManager.instance.PlaySE (4);
			move.OnMove ("cornbox1");
		} else {
			move.OnMove ("cornbox2");	
		}

	}

	public void GotoScene5 ()
	{
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("scene5");
	}

	public void GotoTuru ()
	{
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("turu");
	}

	public void GotoHosi ()
	{
		// Opens hosi only once status[3] is "used"; otherwise the press is ignored.
		if (Global.instance.status [3] == "used") {
			move.OnMove ("hosi");
		} 
	}

	public void GotoHosi1 ()
	{
		AudioManager.instance.PlaySE (3);
		move.OnMove ("hosi1");
	}

	public void GotoScene6 ()
	{
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("scene6");
	}

	public void GotoYagura1 ()
	{
		move.OnMove ("yagura1");
	}

	public void GotoYagura2 ()
	{
		// Same pattern, keyed on status[12].
		if (Global.instance.status [12] == "used") {
			move.OnMove ("yagura2");
		}
	}
	public void GotoYagura3 ()
	{
		move.OnMove ("yagura3");
	}

	public void GotoYagura4 ()
	{
		move.OnMove ("yagura4");
	}

	public void GotoYagura5 ()
	{
		move.OnMove ("yagura5");
	}

	public void GotoYagura6 ()
	{
		move.OnMove ("yagura6");
	}

	public void GotoTreepoch ()
	{
		move.OnMove ("treepoch");
	}

	public void GotoTreepoch1 ()
	{
		if (Global.instance.po6) {
			AudioManager.instance.PlaySE (4);
			move.OnMove ("treepoch1");
		}
		else {
			move.OnMove ("treepoch3");	
		} 
	}

	public void GotoHeri ()
	{
		move.OnMove ("heri");
	}

	public void GotoHeri5 ()
	{
		move.OnMove ("heri5");
	}

	public void GotoHeri6 ()
	{
		move.OnMove ("heri6");
	}

	public void GotoHeri9 ()
	{
		move.OnMove ("heri9");
	}

	public void GotoScene7 ()
	{
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("scene7");
	}

	public void GotoKoya1 ()
	{
		AudioManager.instance.StopBGM_mati();
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove("koya1");
	}

	public void GotoNaka ()
	{
		AudioManager.instance.StopBGM_kaze();
		AudioManager.instance.PlayBGM_mati();
		move.OnMove ("naka");
	}

	public void GotoKoya2 ()
	{
		move.OnMove ("koya2");
	}

	public void GotoKoya3 ()
	{
		if (Global.instance.po10) {
			AudioManager.instance.PlaySE (4);
			move.OnMove ("koya3");
		}
		else {
			move.OnMove ("koya4");	
		}
	}

	public void GotoKate ()
	{
		// Sound 4 plays only when arriving from kateopen; the destination is kate either way.
		if (Global.instance.presentScene == "kateopen") {
			AudioManager.instance.PlaySE (4);
			move.OnMove ("kate");
		} else {
			move.OnMove ("kate");	
		}

	}

	public void GotoKateopen ()
	{
		AudioManager.instance.PlaySE (6);
		// ta6 is set before the move, so the save inside Move.OnMove already includes it; GotoCorn
		// does the same with ta5.
		Global.instance.ta6 = true;
		move.OnMove ("kateopen");

	}

	public void GotoCorn ()
	{
		Global.instance.ta5 = true;
		move.OnMove ("corn");
	}

	public void GotoHiki ()
	{
		if (Global.instance.presentScene == "hikia") {
			AudioManager.instance.PlaySE (4);
			move.OnMove ("hiki");
		} else {
			move.OnMove ("hiki");	
		}

	}

	public void GotoHikia ()
	{
		AudioManager.instance.PlaySE (3);
		move.OnMove ("hikia");
	}

	public void GotoKinobox ()
	{
		// Once Kinobox has set ta4, this entry point skips kinobox and goes straight to kinobz2.
		if (Global.instance.ta4) {
			move.OnMove ("kinobz2");	
		} 
		else {
			move.OnMove ("kinobox");
		}

	}

	public void GotoKinoboxa ()
	{
		AudioManager.instance.PlaySE (4);
		move.OnMove ("kinoboxa");
	}

	public void GotoKinobz ()
	{
		move.OnMove ("kinobz");
	}

	public void GotoKinobz2 ()
	{
		move.OnMove ("kinobz2");
	}

	public void GotoScene8 ()
	{
		AudioManager.instance.PlayBGM_kaze();
		move.OnMove ("scene8");
	}

	public void GotoYasi1 ()
	{
		move.OnMove ("yasi1");
	}

	public void GotoYasi2 ()
	{
		move.OnMove ("yasi2");
	}

	public void GotoYasi2a ()
	{
		move.OnMove ("yasi2a");
	}
	public void GotoYasi3 ()
	{
		move.OnMove ("yasi3");
	}

}
