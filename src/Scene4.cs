/*
 * Sets up a scene with two pickups and a memo with a close-up: Awake removes item14 and item15
 * once their status slots are non-empty, and removes both memo objects once slot 6 holds anything;
 * otherwise the memo shows and its close-up starts hidden. MemoUP and MemoDown only toggle the
 * close-up with a sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene4 : MonoBehaviour {
    public GameObject item14;
    public GameObject item15;
    public GameObject memoup;
    public GameObject memo;
    Item item;

    void Awake () {
        item = GameObject.Find("Item").GetComponent<Item>();

        if (item14 != null && Global.instance.status[14] != string.Empty)
        {
            Destroy(item14);
        }
        if (item15 != null && Global.instance.status[15] != string.Empty)
        {
            Destroy(item15);
        }

        // Both memo objects key off slot 6, not slots 14 or 15, so they go as soon as item 6 is
        // picked up or used.
        if (memoup != null)
        {
            if (Global.instance.status[6] != string.Empty)
            {
                Destroy(memoup);
            }
            else
            {
                memoup.SetActive(false);
            }
        }
        if (memo != null)
        {
            if (Global.instance.status[6] != string.Empty)
            {
                Destroy(memo);
            }
            else
            {
                memo.SetActive(true);
            }
        }
    }

    public void OnGetItem14()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(14);
        Destroy(item14);
    }

    public void OnGetItem15()
    {
        GameObject.Find("Item").GetComponent<Item>().OnGet(15);
        Destroy(item15);
    }

    public void MemoUP()
    {
        AudioManager.instance.PlaySE(14);
        memoup.SetActive(true);
    }

    public void MemoDown()
    {
        AudioManager.instance.PlaySE(14);
        memoup.SetActive(false);
    }
}
