/*
 * Sets up a scene where item 3 is used on an object: Awake removes pickups already taken, removes
 * turu once slot 3 is "used", always hides hasami, and shows hosi only when slot 9 is "used".
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene5 : MonoBehaviour {
    public GameObject item1;
    public GameObject item3;
    public GameObject turu;
    public GameObject hasami;
    public GameObject hosi;
    Item item;
    public Message message;

    public float speed;
    public GameObject obj;
    Vector3 scale;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();

        if (item3 != null && Global.instance.status[3] != string.Empty)
        {
            Destroy(item3);
        }
        if (item1 != null && Global.instance.status[1] != string.Empty)
        {
            Destroy(item1);
        }
        // turu goes only when item 3 has been spent, not merely picked up.
        if (turu != null && Global.instance.status[3] == "used")
        {
            Destroy(turu);
        }
        if (hasami != null) {
            hasami.SetActive(false);
        }
        if (hosi != null) {
            if (Global.instance.status[9] == "used") {
                hosi.SetActive(true);
            }
            else {
                hosi.SetActive (false);
            }
        }
    }

    public void OnGetItem3()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(3);
        Destroy(item3);
    }

    public void OnGetItem1()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(1);
        Destroy(item1);
    }

    public void OnUseItem3()
    {
        // Using item 3 shows hasami, shakes obj 3 units on x in a repeating 3 s punch, and after
        // speed seconds HasamiNon destroys hasami and turu; with speed 1.5 both vanish 1.5 s after
        // the click.
        if (item.selected == 3) {
            item.OnUse(3);
            AudioManager.instance.PlaySE(12);
            hasami.SetActive(true);
            iTween.PunchPosition(obj, iTween.Hash("x", 3, "time", 3.0f, "loopType", "loop"));
            Invoke("HasamiNon", speed);
        }
    }

    public void HasamiNon ()
    {
        Destroy(hasami);
        Destroy(turu);
    }
}
