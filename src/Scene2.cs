/*
 * Drives one scene's puzzle objects from shared progress in Global.instance: Awake deletes objects
 * whose step is already done, and the handlers perform those steps, update inventory through Item
 * and change view through MoveMethod. Slot 0 marked "used" removes handb and hasi3, ta1 removes
 * handa and both kaiten objects, and any entry in slot 4 removes the three item4 objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene2 : MonoBehaviour {
    public GameObject handa;
    public GameObject handb;
    public GameObject hasi3;
    public GameObject item4;
    public GameObject item4a;
    public GameObject item4b;
    public GameObject kaitena;
    public GameObject kaitenb;
    Item item;
    public Message message;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();
        AudioManager.instance.PlayBGM_nami();

        if (handa != null && Global.instance.ta1) {
            Destroy(handa);
        }
        if (handb != null && Global.instance.status[0] == "used") {
            Destroy(handb);
        }
        if (hasi3 != null && Global.instance.status[0] == "used") {
            Destroy(hasi3);
        }
        if (item4 != null && Global.instance.status[4] != string.Empty) {
            Destroy(item4);
        }
        if (item4a != null && Global.instance.status[4] != string.Empty) {
            Destroy(item4a);
        }
        if (item4b != null && Global.instance.status[4] != string.Empty) {
            Destroy(item4b);
        }
        if (kaitenb != null && Global.instance.ta1) {
            Destroy(kaitenb);
        }
        if (kaitena != null && Global.instance.ta1) {
            Destroy(kaitena);
        }
    }

    public void OnUseItem0()
    {
        // Only a selected item 0 is consumed; anything else, including no selection, shows the
        // two-language message.
        if (item.selected == 0) {
            item.OnUse(0);
            Destroy(handb);
            Destroy(hasi3);
            AudioManager.instance.PlaySE(4);
        }
        else {
            message.OnView(2, "レバーハンドルがない…", "There is no handle lever");
        }
    }

    public void HndOn()
    {
        // ta1 is set before leaving, so Awake drops handa and the kaiten objects when the scene
        // loads again.
        Global.instance.ta1 = true;
        AudioManager.instance.PlaySE(9);
        Destroy(kaitenb);
        Destroy(handa);

        GetComponent<MoveMethod>().GotoHasikaiten();
    }

    public void OnGetItem4()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(4);
        Destroy(item4);
        Destroy(item4a);
        Destroy(item4b);
    }

    public void OnHasi()
    {
        if (item.selected == 7) {
            item.OnUse(7);
            AudioManager.instance.PlaySE(8);
            // Invoke finds OnGetItem8 by name, so renaming that method stops item 8 from being
            // granted after the 0.5 s delay.
            Invoke("OnGetItem8", 0.5f);
        }
        else if (item.selected == 4) {
            AudioManager.instance.PlaySE(8);
            Global.instance.ta3 = true;
            GetComponent<MoveMethod>().GotoHasi2();
        }
    }

    public void OnGetItem8()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(8);
    }
}
