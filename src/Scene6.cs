/*
 * Runs a scene with a three-button code lock and a removable obstacle. Awake removes item0 once
 * taken and both yagura objects once slot 12 is "used", then empties the press buffer; Push1 to
 * Push3 append a, b or c, and OnEnter checks the buffer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene6 : MonoBehaviour {
    public GameObject item0;
    public GameObject yaguraa;
    public GameObject yagurab;
    string potia;
    string potib;
    Item item;
    public Message message;

    void Awake ()
    {
        item = GameObject.Find("Item").GetComponent<Item>();

        if (item0 != null && Global.instance.status[0] != string.Empty)
        {
            Destroy(item0);
        }
        if (yaguraa != null && Global.instance.status[12] == "used")
        {
            Destroy(yaguraa);
        }
        if (yagurab != null && Global.instance.status[12] == "used")
        {
            Destroy(yagurab);
        }
        potia = string.Empty;
    }

    public void OnUseItem12() {
        if (item.selected == 12) {
            item.OnUse(12);
            Destroy(yaguraa);
            Destroy(yagurab);
            AudioManager.instance.PlaySE(3);
        }
    }

    public void OnGetItem0() {
        GameObject.Find("Item").GetComponent<Item>().OnGet(0);
        Destroy(item0);
    }

    public void Push1() {
        potia += "a";
        AudioManager.instance.PlaySE(2);
    }
    public void Push2() {
        potia += "b";
        AudioManager.instance.PlaySE(2);
    }
    public void Push3() {
        potia += "c";
        AudioManager.instance.PlaySE(2);
    }

    /// <summary>
    /// Only the last seven presses count: pressing a, a, b, c, b, a, c, b gives length 8,
    /// Substring(1, 7) is "abcbacb" and the lock opens, setting po6. A wrong tail keeps the buffer,
    /// so later presses slide the window, while fewer than seven presses clear it.
    /// </summary>
    public void OnEnter() {
        int c = potia.Length;
        if (c >= 7) {
            potib = potia.Substring(c - 7, 7);
            if (potib == "abcbacb") {
                AudioManager.instance.PlaySE(4);
                Global.instance.po6 = true;
                GetComponent<MoveMethod>().GotoTreepoch1();
            }
            else {
                AudioManager.instance.PlaySE(2);
            }
        }
        else {
            potia = string.Empty;
            potib = string.Empty;
            AudioManager.instance.PlaySE(2);
        }
    }
}
