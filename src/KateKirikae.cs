/*
 * Plays a six-frame animation on the Image. Start shows kate, then each method swaps in the next
 * sprite and schedules the following one 0.2 seconds later, stopping on kate5 after one second.
 */
using UnityEngine;

public class KateKirikae : MonoBehaviour {

    public Sprite kate;
    public Sprite kate1;
    public Sprite kate2;
    public Sprite kate3;
    public Sprite kate4;
    public Sprite kate5;

    void Start () {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = kate;
        Invoke( "changeSprite1", 0.2f );
    }

    public void changeSprite1()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = kate1;
        Invoke( "changeSprite2", 0.2f );

    }
    
    public void changeSprite2()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = kate2;
        Invoke( "changeSprite3", 0.2f );

    }

    public void changeSprite3()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = kate3;
        Invoke( "changeSprite4", 0.2f );

    }

    public void changeSprite4()
    {
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = kate4;
        Invoke( "changeSprite5", 0.2f );

    }

    public void changeSprite5()
    {
        // No Invoke follows here, so kate5 stays on screen as the final frame.
        gameObject.GetComponent<UnityEngine.UI.Image>().sprite = kate5;

    }
}
