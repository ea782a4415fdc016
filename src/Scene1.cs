/*
 * On load it starts its background track and removes pickups 5 and 13 if their slots in
 * Global.instance.status are already non-empty; each OnGetItem handler adds the item through the
 * Item component and deletes its object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene1 : MonoBehaviour {
    public GameObject item5;
    public GameObject item13;
    Item item;
    public Message message;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();
        AudioManager.instance.PlayBGM_kaze();

        if (item5 != null && Global.instance.status[5] != string.Empty) {
            Destroy(item5);
        }
        if (item13 != null && Global.instance.status[13] != string.Empty) {
            Destroy(item13);
        }
    }

    public void OnGetItem5()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(5);
        Destroy(item5);
    }

    public void OnGetItem13()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(13);
        Destroy(item13);
    }
}
