/*
 * Maps a four-step slider to one shared puzzle flag: Update polls the slider each frame and, only
 * when its value has changed, sets Global.instance.po3 true at position 4 and false at positions 1
 * to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reba2 : MonoBehaviour {
    public Slider slider2;

    float level;

    // Use this for initialization
    void Start () {
        // The Slider on this same object replaces any reference set in the Inspector.
        slider2 = GetComponent<Slider>();
        slider2.value = 1;
        level = slider2.value;
    }

    // Update is called once per frame
    void Update () {
        if (slider2.value != level) {
            level = slider2.value;
            if (slider2.value == 1) {
                Global.instance.po3 = false;
            }
            else if (slider2.value == 2) {
                Global.instance.po3 = false;
            }
            else if (slider2.value == 3) {
                Global.instance.po3 = false;
            }
            else if (slider2.value == 4) {
                Global.instance.po3 = true;
            }
        }
    }

    public void MoveSlider() {
        AudioManager.instance.PlaySE(2);
        Debug.Log("Moving");
    }
}
