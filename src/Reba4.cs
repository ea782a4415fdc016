/*
 * Maps a four-step slider to one shared puzzle flag: each frame Update checks for a change and,
 * when there is one, sets Global.instance.po5 true only at position 3 and false at 1, 2 and 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reba4 : MonoBehaviour {
    public Slider slider4;

    float level;

    // Use this for initialization
    void Start () {
        slider4 = GetComponent<Slider>();
        slider4.value = 1;
        level = slider4.value;
    }

    // Update is called once per frame
    void Update () {
        if (slider4.value != level) {
            // level is updated first, so po5 is written once per change rather than every frame; a
            // value other than 1 to 4 matches no branch and leaves po5 as it was.
            level = slider4.value;

            if (slider4.value == 1) {
                Global.instance.po5 = false;
            }
            else if (slider4.value == 2) {
                Global.instance.po5 = false;
            }
            else if (slider4.value == 3) {
                Global.instance.po5 = true;
            }
            else if (slider4.value == 4) {
                Global.instance.po5 = false;
            }
        }
    }

    public void MoveSlider() {
        AudioManager.instance.PlaySE(2);
        Debug.Log("Moving");
    }
}
