/*
 * Once OnStart is called, fades its Image from clear to opaque and loads sceneName when full
 * opacity is reached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeOutScreen : MonoBehaviour {

	public float speed;// フェードの速さ
	float variation;
	public string sceneName;// シーンの名前


	GameObject target;
	Image img;
	Color color;
	// フェードスタート
	bool goFade;


	//------------------------------------------------------------
	void Awake () {
		img = GetComponent<Image>();
		color = img.color;
		color.a = 0f;
		img.color = color;
	}//Awake()


	//------------------------------------------------------------
	void Start () {
		goFade = false;
		// Alpha rises by 1/speed per second, so speed 0.5 gives 2 per second and the scene loads
		// after half a second.
		variation = 1f / speed;
	}//Start()


	//------------------------------------------------------------
	void Update () {
		if (goFade) {
			color.a += (variation * Time.deltaTime);
		}
	}//Update()

	void OnGUI(){
		// 画像を徐々に不透明にする
		img.color = color;
		if(color.a >= 1f){
			SceneManager.LoadScene (sceneName);
		}//if
	}//OnGUI


	//------------------------------------------------------------
	public void OnStart(){
		// Moving to last sibling draws the overlay above the other UI under the same parent before
		// it darkens.
		transform.SetAsLastSibling ();
		goFade = true;
	}//OnStart()



}//class
