/*
 * Keeps one ad manager alive across scenes; it builds banner and interstitial requests with the
 * same test devices. Banners are created and destroyed on demand. The interstitial is loaded ahead
 * and is shown only after a show has been asked for and the ad has loaded. It is reloaded each
 * time it is closed. Each Request method must run before its Destroy or show counterpart, because
 * those use the field it fills.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdMobManager : MonoBehaviour
{
	public static AdMobManager instance;

	string android_BannerID;
	string android_InterstitialID;
	string iOS_BannerID;
	string iOS_InterstitianID;

	// 広告に表示したくないデバイスのID
	string deviceID1;
	string deviceID2;
	string deviceID3;
	string deviceID4;


	GoogleMobileAds.Api.BannerView bannerView;
	GoogleMobileAds.Api.BannerView bannerView2;
	GoogleMobileAds.Api.InterstitialAd interstitialAd;

	bool show=false;

	void Awake()
	{
		if (instance == null) { //この時点でstaticで宣言されているAdMobManagerがなかったら
			instance = this; //自分自身をstaticなAdMobManagerとする
			DontDestroyOnLoad (this.gameObject); //指定したゲームオブジェクトを破棄しないようにする
		} else {
			Destroy (this.gameObject); //staticになっているAdMobManagerがすでにあったら、自分を消去する
		}

		android_BannerID = "ca-app-pub-0000000000000000/0000000000";
		android_InterstitialID = "ca-app-pub-0000000000000000/1111111111";
		iOS_BannerID = "";
		iOS_InterstitianID = "";

		deviceID1 = "TEST_DEVICE_ID";
		deviceID2 = "";
		deviceID3 = "";
		deviceID4 = "";

	}


	//バナー
	public void RequestBanner()
	{
		// バナーを作成
		// The Android ID is used on every platform; the iOS IDs are never read.
		bannerView = new GoogleMobileAds.Api.BannerView (android_BannerID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);

		// テストデバイスにiOSシミュレータとデバイスのデバイスIDを指定し、AdRequestを作成
		GoogleMobileAds.Api.AdRequest adRequest = new GoogleMobileAds.Api.AdRequest.Builder()
			.AddTestDevice (GoogleMobileAds.Api.AdRequest.TestDeviceSimulator)             // シミュレータ
			.AddTestDevice (deviceID1)      // My test device
			.AddTestDevice (deviceID2)
			.AddTestDevice (deviceID3)
			.AddTestDevice (deviceID4)
			.Build();

		// バナー広告をリクエスト
		bannerView.LoadAd(adRequest);
	}

	/// <summary>
	/// Needs a prior RequestBanner, because bannerView is only set there.
	/// </summary>
	public void DestroyBanner(){
		bannerView.Destroy ();
	}

	//バナー
	public void RequestBanner2()
	{
		// バナーを作成
		bannerView2 = new GoogleMobileAds.Api.BannerView (android_BannerID, GoogleMobileAds.Api.AdSize.MediumRectangle, GoogleMobileAds.Api.AdPosition.Bottom);

		// テストデバイスにiOSシミュレータとデバイスのデバイスIDを指定し、AdRequestを作成
		GoogleMobileAds.Api.AdRequest adRequest = new GoogleMobileAds.Api.AdRequest.Builder()
			.AddTestDevice (GoogleMobileAds.Api.AdRequest.TestDeviceSimulator)             // シミュレータ
			.AddTestDevice (deviceID1)      // My test device
			.AddTestDevice (deviceID2)
			.AddTestDevice (deviceID3)
			.AddTestDevice (deviceID4)
			.Build();

		// バナー広告をリクエスト
		bannerView2.LoadAd(adRequest);
	}

	/// <summary>
	/// Same precondition with RequestBanner2. The medium rectangle is kept in its own field, so
	/// both banners can exist together.
	/// </summary>
	public void DestroyBanner2(){
		bannerView2.Destroy ();
	}

	//インタースティシャル
	public void RequestInterstitial()
	{
		// インタースティシャル広告を作成
		interstitialAd = new GoogleMobileAds.Api.InterstitialAd (android_InterstitialID);

		// テストデバイスにiOSシミュレータとデバイスのデバイスIDを指定し、AdRequestを作成
		GoogleMobileAds.Api.AdRequest adRequest = new GoogleMobileAds.Api.AdRequest.Builder()
			.AddTestDevice(GoogleMobileAds.Api.AdRequest.TestDeviceSimulator)  // シミュレータ
			.AddTestDevice (deviceID1)      // My test device
			.AddTestDevice (deviceID2)
			.AddTestDevice (deviceID3)
			.AddTestDevice (deviceID4)
			.Build();

		// The handler is attached to each new ad object, so the reload in DestroyInterstitial
		// reattaches it to the replacement.
		interstitialAd.OnAdClosed += new System.EventHandler<System.EventArgs> (InterstitialAd_OnAdClosed);

		// 確実にリクエスト
		interstitialAd.LoadAd(adRequest);
	}

	/// <summary>
	/// Only sets a flag and OnGUI does the showing, so a call made while the ad is still loading
	/// waits instead of being lost.
	/// </summary>
	public void viewInterstitial(){
		show = true;
	}

	void OnGUI()
	{
		// Polled on every GUI event. The flag is cleared before Show, so each request shows the ad
		// once.
		if (show) {
			if (interstitialAd.IsLoaded ()) {
				show = false;
				interstitialAd.Show ();
			} 
		}
	}//OngUI()

	// ユーザーが広告を閉じるタイミングで呼び出されるので、広告を非表示にすることもできる
	void InterstitialAd_OnAdClosed(object sender, System.EventArgs e) {
		DestroyInterstitial ();
	}


	//破棄
	public void DestroyInterstitial()
	{
		// Clearing the flag first keeps OnGUI from showing an ad that is being torn down. The
		// reload then leaves a new ad loading for the next viewInterstitial.
		show = false;
		interstitialAd.Destroy ();
		RequestInterstitial ();
	}




}
