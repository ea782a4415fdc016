/*
 * Keeps one audio player alive across scenes, with one effect source and five background sources
 * that each have play and stop methods. Two flags loaded from PlayerPrefs gate playback: play
 * calls do nothing when their flag is off, while stop calls always act.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	public static AudioManager instance;

	public AudioSource AudioSource_BGM_taki;
	public AudioSource AudioSource_BGM_nami;
	public AudioSource AudioSource_BGM_honoo;
	public AudioSource AudioSource_BGM_kaze;
	public AudioSource AudioSource_BGM_mati;
	public AudioSource AudioSource_SE;
	public AudioClip[] clip;

	[HideInInspector] public bool se = true;
	[HideInInspector] public bool bgm = true;



	//------------------------------------------------------------
	void Awake(){
		if (instance == null) {//この時点でstaticで宣言されているAudioManagerがなかったら
			instance = this;							//自分自身をstaticなAudioManagerとする
			DontDestroyOnLoad (this.gameObject);						//指定したゲームオブジェクトを破棄しないようにする
		}else{
			Destroy (this.gameObject);	//staticになっているAudioManagerがすでにあったら、自分を消去する
		}
		// Only a stored 0 turns a channel off. A missing key returns -1, so a fresh install starts
		// with both channels on.
		if (PlayerPrefs.GetInt("se", -1) == 0) {
			se = false;
		}
		if (PlayerPrefs.GetInt("bgm", -1) == 0) {
			bgm = false;
		}
	}//Awake()



	//------------------------------------------------------------
	public void PlaySE(int soundNumber){
		if (se) {
			// soundNumber indexes the clip array directly, so it must be below clip.Length or the
			// call throws.
			AudioSource_SE.PlayOneShot (clip [soundNumber]);
		}
	}//PlaySE()

	public void StopSE(){
		AudioSource_SE.Stop ();
	}//StopSE()



	//------------------------------------------------------------
	public void PlayBGM_nami(){
		if (bgm) {
			// The isPlaying check lets scenes call this on every entry without restarting the
			// track.
			if (!AudioSource_BGM_nami.isPlaying) {
				AudioSource_BGM_nami.Play ();
			}
		}
	}//PlayBGM_nami()

	public void PlayBGM_taki(){
		if (bgm) {
			if (!AudioSource_BGM_taki.isPlaying) {
				AudioSource_BGM_taki.Play ();
			}
		}
	}//PlayBGM_taki()

	public void PlayBGM_honoo(){
		if (bgm) {
			if (!AudioSource_BGM_honoo.isPlaying) {
				AudioSource_BGM_honoo.Play ();
			}
		}
	}//PlayBGM_honoo()

	public void PlayBGM_kaze(){
		if (bgm) {
			if (!AudioSource_BGM_kaze.isPlaying) {
				AudioSource_BGM_kaze.Play ();
			}
		}
	}//PlayBGM_kaze()

	public void PlayBGM_mati(){
		if (bgm) {
			if (!AudioSource_BGM_mati.isPlaying) {
				AudioSource_BGM_mati.Play ();
			}
		}
	}//PlayBGM_mati()

	public void StopBGM_nami(){
		AudioSource_BGM_nami.Stop ();
	}//StopBGM_nami()

	public void StopBGM_taki(){
		AudioSource_BGM_taki.Stop ();
	}//StopBGM_taki()

	public void StopBGM_honoo(){
		AudioSource_BGM_honoo.Stop ();
	}//StopBGM_honoo()

	public void StopBGM_kaze(){
		AudioSource_BGM_kaze.Stop ();
	}//StopBGM_kaze()

	public void StopBGM_mati(){
		AudioSource_BGM_mati.Stop ();
	}//StopBGM_mati()

	/// <summary>
	/// Sets only the five background sources; the effect source keeps its own volume.
	/// </summary>
	public void SetVolume(float vol){
		AudioSource_BGM_taki.volume = vol;
		AudioSource_BGM_nami.volume = vol;
		AudioSource_BGM_honoo.volume = vol;
		AudioSource_BGM_kaze.volume = vol;
		AudioSource_BGM_mati.volume = vol;
	}




}//class
