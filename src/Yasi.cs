/*
 * Chains automatic steps by scene name in Start: in "yasi2" GotoYasi2a runs after 0.8 s, in
 * "yasi2a" GotoYasi3 runs after 0.8 s, and in "yasi3" item 12 is granted after 1 s, its object is
 * removed and GotoScene8 is called. Each step plays a sound before changing view.
 */
using UnityEngine;
using UnityEngine.UI;

public class Yasi : MonoBehaviour {
    public GameObject item12;
    Item item;
    // Use this for initialization
    void Start () {
        if (Global.instance.presentScene == "yasi2")
        {
            Invoke("JnpYasi2a", 0.8f);
        }

        if (Global.instance.presentScene == "yasi2a")
        {
            Invoke("JnpYasi3", 0.8f);
        }

        if (Global.instance.presentScene == "yasi3")
        {
            Invoke("OnGetItem12", 1f);
        }
	}

    public void JnpYasi2a()
    {
        AudioManager.instance.PlaySE(10);
        GetComponent<MoveMethod>().GotoYasi2a();
    }

    public void JnpYasi3()
    {
        AudioManager.instance.PlaySE(10);
        GetComponent<MoveMethod>().GotoYasi3();
    }

    public void OnGetItem12()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(12);
        Destroy(item12);
        GetComponent<MoveMethod>().GotoScene8();
    }
}
