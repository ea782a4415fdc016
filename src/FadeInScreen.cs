/*
 * Fades its Image from opaque to clear over speed seconds, then destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeInScreen : MonoBehaviour {

	public float speed;
	float variation;
	GameObject target;
	Image img;
	Color color;
	// フェードスタート
	bool goFade;

	void Awake () {
		img = GetComponent<Image>();
		// 取得した画像を不透明にする(α値を1にする)
		color = img.color;
		color.a = 1f;
		img.color = color;
		// Alpha drops by 1/speed per second: speed 2 gives 0.5 per second, so the image is clear
		// after 2 seconds.
		variation = (1f / speed);
		// 自分を最前面に表示するようにする
		transform.SetAsLastSibling();
	}//Awake

	void Update () {
		color.a -= (variation * Time.deltaTime);
	}//Update

	void OnGUI(){
		// 画像を徐々に透明にする
		img.color = color;
		if(color.a <= 0f){
			Destroy (gameObject);
		}//if
	}//OnGUI



}//class
