/*
 * Maps a four-step slider to one shared puzzle flag: each frame Update compares the value with the
 * last one seen and, on a change, sets Global.instance.po4 true only at position 2 and false at 1,
 * 3 and 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Reba3 : MonoBehaviour {
    public Slider slider3;

    float level;

    // Use this for initialization
    void Start () {
        slider3 = GetComponent<Slider>();
        // Starting at 1 and recording it in level means the first frame sees no change, so po4
        // keeps its earlier value until the slider moves.
        slider3.value = 1;
        level = slider3.value;
    }

    // Update is called once per frame
    void Update () {
        if (slider3.value != level) {
            level = slider3.value;
            if (slider3.value == 1) {
                Global.instance.po4 = false;
            }
            else if (slider3.value == 2) {
                Global.instance.po4 = true;
            }
            else if (slider3.value == 3) {
                Global.instance.po4 = false;
            }
            else if (slider3.value == 4) {
                Global.instance.po4 = false;
            }
        }
    }

    public void MoveSlider() {
        AudioManager.instance.PlaySE(2);
        Debug.Log("Moving");
    }
}
