/*
 * Shows spriteHasib, swaps to spriteHasic after one second, and one second later hands control to
 * MoveMethod.GotoHasi on the same object.
 */
using UnityEngine;

public class Hasi : MonoBehaviour {

    public Sprite spriteHasia;
    public Sprite spriteHasib;
    public Sprite spriteHasic;

    void Start()
    {
        //初期シーンを進ませる
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteHasib;
        Invoke("changeSprite1", 1.0f);
    }

    public void changeSprite1()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteHasic;
        Invoke("Kieru", 1.0f);

    }


    public void Kieru()
    {
        GetComponent<MoveMethod>().GotoHasi();
    }
}
