/*
 * Replaces the scene prefab shown under the object named "stage". OnMove loads
 * Resources/gameScenes/<name>, destroys the previous instance and parents the new one with zero
 * local position and unit scale. It then records the name in Global.instance.presentScene, except
 * for "ending", and saves. Start reloads whichever scene was last recorded.
 */
using UnityEngine;

public class Move : MonoBehaviour {

	private GameObject now;
	private GameObject stage;

	void Awake ()
	{
		stage = GameObject.Find ("stage");
	}

	void Start ()
	{
		OnMove (Global.instance.presentScene);
	}



	public void OnMove (string sceneName)
	{
		// Resources 用のフォルダから sceneName というシーン名のプレハブを取得

		GameObject prefab = Resources.Load ("gameScenes/" + sceneName) as GameObject;



		// A missing prefab only logs an error; the current scene stays and nothing is saved.
		if (prefab != null) {

			if (now != null) {
				Destroy (now);
			}

			now = Instantiate (prefab);
			now.transform.SetParent (stage.transform);
			now.transform.localPosition = Vector3.zero;
			now.transform.localScale = Vector3.one;

			if (sceneName != "ending") {
				Global.instance.presentScene = sceneName;
			} 

			Global.instance.OnSave ();

		} 
		else { Debug.LogError(sceneName + " : ゲームシーンのプレハブが見つかりません"); }
	}
}
