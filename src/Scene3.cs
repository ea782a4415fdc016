/*
 * Runs a scene with a two-position handle, a locked box and item pickups. Awake restores state
 * from Global.instance: with ta2 true the background track stays off and doutaki is hidden, slot 5
 * "used" removes douana, and any entry in slot 6 removes item6. TakiHandle flips ta2 and keeps the
 * audio and obj's rotation in step with it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene3 : MonoBehaviour {
    public GameObject doutaki;
    public GameObject douana;
    public GameObject item6;
    public GameObject obj;
    Vector3 scale;
    Item item;
    public Message message;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();

        if (Global.instance.ta2) {}
        else { AudioManager.instance.PlayBGM_taki(); }

        if (doutaki != null) {
            if (Global.instance.ta2) {
                doutaki.SetActive (false);
            }
            else {
                doutaki.SetActive (true);
            }
        }
        if (douana != null && Global.instance.status[5] == "used")
        {
            Destroy(douana);
        }
        if (item6 != null && Global.instance.status[6] != string.Empty)
        {
            Destroy(item6);
        }
    }

    public void OpenKey()
    {
        // Selecting item 6 spends it once; afterwards slot 6 equal to "used" lets the box open
        // without the key.
        if (item.selected == 6) {
            item.OnUse(6);
            GetComponent<MoveMethod>().GotoDouboxopen();
        }
        else if (Global.instance.status[6] == "used") {
            GetComponent<MoveMethod>().GotoDouboxopen();
        }
        else {
            AudioManager.instance.PlaySE(4);
            message.OnView(2, "鍵がかかっている", "It is locked.");
        }
    }

    public void TakiHandle()
    {
        // doutaki is set only in Awake, so a ta2 change shows in its visibility on the next scene
        // load. Each branch rotates obj over 2 seconds, to z 90 when turning off and to z -89 when
        // turning on.
        if (Global.instance.ta2) {
            Global.instance.ta2 = false;
            AudioManager.instance.PlaySE(11);
            AudioManager.instance.PlayBGM_taki ();
            iTween.RotateTo(obj, iTween.Hash("z", 90, "time", 2));
        }
        else {
            Global.instance.ta2 = true;
            AudioManager.instance.StopBGM_taki ();
            AudioManager.instance.PlaySE(11);
            iTween.RotateTo(obj, iTween.Hash("z", -89, "time", 2));
        }
    }

    public void OnUseItem5()
    {
        if (item.selected == 5) {
            item.OnUse(5);
            Destroy(douana);
            AudioManager.instance.PlaySE(6);
        }
    }

    public void OnGetItem6()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(6);
        Destroy(item6);
    }

    public void OnUseItem7() {
        if (item.selected == 7) {
            item.OnUse(7);
            AudioManager.instance.PlaySE(8);
            // Invoke calls OnGetItem8 by name 0.5 s later, granting item 8.
            Invoke("OnGetItem8", 0.5f);
        }
    }

    public void OnGetItem8() {
        GameObject.Find("Item").GetComponent<Item>().OnGet(8);
    }
}
