/*
 * Handles one scene where item 11 is used: Awake removes yasia and yasi1a once slot 11 is "used",
 * and OnUseItem11 spends the item, removes yasi1a and, 0.8 s later through Invoke, JnpYasi2 plays
 * a sound and switches view.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene8 : MonoBehaviour {
    public GameObject yasia;
    public GameObject yasi1a;
    Item item;
    public Message message;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();

        if (yasia != null && Global.instance.status[11] == "used")
        {
            Destroy(yasia);
        }
        if (yasi1a != null && Global.instance.status[11] == "used")
        {
            Destroy(yasi1a);
        }
    }

    public void OnUseItem11()
    {
        // Items 1, 9 and 13 to 17 get the "Nothing happens" message; any other selection,
        // including none, does nothing.
        if (item.selected == 11) {
            item.OnUse(11);
            AudioManager.instance.PlaySE(5);
            // yasia stays until the next load, when Awake removes it.
            Destroy(yasi1a);
            Invoke("JnpYasi2", 0.8f);
        }
        else if (item.selected == 9) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
        else if (item.selected == 13) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
        else if (item.selected == 14) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
        else if (item.selected == 15) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
        else if (item.selected == 16) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
        else if (item.selected == 17) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
        else if (item.selected == 1) {
            message.OnView(2, "何も起きない…", "Nothing happens");
        }
    }

    public void JnpYasi2()
    {
        AudioManager.instance.PlaySE(10);
        GetComponent<MoveMethod>().GotoYasi2();
    }
}
