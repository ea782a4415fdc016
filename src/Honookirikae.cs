/*
 * Flickers an Image between two sprites, with each frame lasting speed seconds. Start shows
 * spriteHonoo1, and the methods hand off to each other through Invoke.
 */
using UnityEngine;

public class Honookirikae : MonoBehaviour {

    public Sprite spriteHonoo1;
    public Sprite spriteHonoo2;

    public float speed;
 
    void Start () {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteHonoo1;
        Invoke( "changeSprite", speed );
    }

    public void changeSprite()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteHonoo2;
        Invoke( "changeSprite1", speed );

    }

    public void changeSprite1()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteHonoo1;
        Invoke( "changeSprite2", speed );

    }

    /// <summary>
    /// Schedules changeSprite1 again, and changeSprite1 schedules this method in turn, so the pair
    /// alternates with no end.
    /// </summary>
    public void changeSprite2()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spriteHonoo2;
        Invoke( "changeSprite1", speed );

    }
    
}
