/*
 * Runs a code entry display: numBtn writes characters into numText one position at a time over its
 * placeholder, btnE compares the whole text with answer, and btnc resets it. Reaching "OK" locks
 * input and leads to the next view after 0.8 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class Yagura : MonoBehaviour {
    public Text numText;
    int num_counter;
    string default_string;
    public string answer;

    // Use this for initialization
    void Awake () {
        num_counter = 0;
        // The starting text is both the placeholder restored after ERROR and the number of
        // positions.
        default_string = numText.text;
    }

    public void numBtn(string num) {
        AudioManager.instance.PlaySE(2);
        if (numText.text != "OK") {
            if (numText.text == "ERROR") {
                numText.text = default_string;
            }
            if (num_counter < numText.text.Length) {
                string alphabets = numText.text;
                Debug.Log(alphabets);
                string[] s = new string[alphabets.Length];
                for (int i = 0; i < s.Length; i++) {
                    s[i] = alphabets.Substring(i, 1);
                    Debug.Log(s[i]);
                }

                // Example: placeholder "*****" and num "3" at counter 0 give "3****" and counter
                // 1; after five presses the counter equals the length and further presses are
                // ignored.
                s[num_counter] = num;
                alphabets = string.Empty;
                for (int i = 0; i < s.Length; i++) {
                    alphabets += s[i];
                }

                numText.text = alphabets;
                num_counter++;
            }
        }
    }



    public void btnE() {
        AudioManager.instance.PlaySE(2);
        if (numText.text != "OK") {
            if (numText.text == answer) {
                numText.text = "OK";
                AudioManager.instance.StopBGM_kaze();
                Invoke("GoHeri", 0.8f);
            } else {
                numText.text = "ERROR";
                num_counter = 0;
            }
        }
    }

    public void btnc() {
        AudioManager.instance.PlaySE(2);
        // btnc writes a fixed "*****" rather than default_string.
        numText.text = "*****";
        num_counter = 0;
    }

    public void GoHeri()
    {
        GetComponent<MoveMethod>().GotoHeri();
    }
}
