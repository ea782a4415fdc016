/*
 * Runs a scene with a four-button code lock and a locked panel. Awake removes pickups 3, 16 and 17
 * once taken, hides koyakai and empties the press buffer; Push1 to Push4 append a to d, OnEnter
 * checks the buffer, and OpenKoya and CloseKoya show or hide koyakai.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene7 : MonoBehaviour {
    public GameObject item3;
    public GameObject item16;
    public GameObject item17;
    public GameObject koyakai;
    Item item;
    public Message message;
    string potia;
    string potib;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();

        if (item3 != null && Global.instance.status[3] != string.Empty)
        {
            Destroy(item3);
        }
        if (item16 != null && Global.instance.status[16] != string.Empty)
        {
            Destroy(item16);
        }
        if (item17 != null && Global.instance.status[17] != string.Empty)
        {
            Destroy(item17);
        }
        if (koyakai != null )
        {
            koyakai.SetActive(false);
        }
        potia = string.Empty;
    }

    public void OnGetItem3()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(3);
        Destroy(item3);
    }

    public void OnGetItem16()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(16);
        Destroy(item16);
    }

    public void OnGetItem17()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(17);
        Destroy(item17);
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
    public void Push4() {
        potia += "d";
        AudioManager.instance.PlaySE(2);
    }
    /// <summary>
    /// The last six presses must read "dacbdb" and Global.instance.ta6 must already be true. With
    /// ta6 false even the right code only plays the click and the buffer is kept, so while the
    /// scene stays loaded, one more OnEnter after ta6 is set succeeds without new presses. Fewer
    /// than six presses clear the buffer.
    /// </summary>
    public void OnEnter() {
        int c = potia.Length;
        if (c >= 6) {
            potib = potia.Substring(c - 6, 6);
            if (potib == "dacbdb" && Global.instance.ta6) {
                AudioManager.instance.PlaySE(4);
                Global.instance.po10 = true;
                GetComponent<MoveMethod>().GotoKoya3();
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

    public void OpenKoya()
    {
        // Item 10 is spent on the first opening; later, slot 10 equal to "used" opens the panel,
        // and any other case shows the locked message.
        if (item.selected == 10)
        {
            item.OnUse(10);
            AudioManager.instance.PlaySE(3);
            koyakai.SetActive(true);
        }
        else if (Global.instance.status[10] == "used")
        {
            AudioManager.instance.PlaySE(3);
            koyakai.SetActive(true);
        }
        else
        {
            AudioManager.instance.PlaySE(4);
            message.OnView(2, "鍵がかかっている", "It is locked.");
        }
    }

    public void CloseKoya()
    {
        koyakai.SetActive(false);
    }
}
