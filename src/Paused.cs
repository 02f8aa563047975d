using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Manages pausing during play. Start shows a "game" banner and sets up several ad SDKs.
/// PausedButton shows at most one full-screen ad per pause, trying networks in a fixed order. It
/// then swaps the "game" banner for the menu banners and freezes time. Resume undoes the swap and
/// allows another ad on the next pause.
/// </summary>
public class Paused : MonoBehaviour {
	public GameObject Pausepanel;
	/// <summary>
	/// The flag is static, so it survives the scene load that MainMneu starts. MainMenu.Update
	/// reads it there.
	/// </summary>
	public static bool mainClicked;
	/// <summary>
	/// True when the next pause may show an ad. It is set false once an ad is shown and true again
	/// on Resume.
	/// </summary>
	bool adBool;


	// Use this for initialization
	void Start () {
		// timeScale carries across scene loads, and Restart reloads without resetting it, so a
		// reload from the paused state would stay frozen without this line.
		Time.timeScale = 1f;
		adBool = true;
		mainClicked = false;

		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,80),admob.AdPosition.TOP_CENTER,0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","game");

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.Fetch ();
		AppLovin.InitializeSdk ();
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void PausedButton(){
		// Each network is used only if the earlier ones are not ready. The last branch shows its
		// ad without a readiness check.
		if (adBool) {
			if(Advertisement.IsReady()){
				Advertisement.Show();
				adBool = false;
			}
			else if(Heyzap.HZInterstitialAd.IsAvailable()){
				Heyzap.HZInterstitialAd.Show();
				// Fetching again right away gives a later pause a loaded ad.
				Heyzap.HZInterstitialAd.Fetch();
				adBool = false;
			}
			else if(AppLovin.IsPreloadedInterstitialVideo()){
				AppLovin.ShowInterstitial();
				AppLovin.PreloadInterstitial();
				adBool = false;
			}
			else{
				StartApp.StartAppWrapper.showAd ();
				StartApp.StartAppWrapper.loadAd ();
				adBool = false;
			}
		}
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(550,80),admob.AdPosition.BOTTOM_CENTER,0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","main1");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(400,280),admob.AdPosition.TOP_LEFT,0,"YOUR_ADMOB_NATIVE_UNIT_ID_2","main2");
		admob.Admob.Instance().removeNativeBanner("game");
		Pausepanel.SetActive (true);
		// Time stops for Time.deltaTime-based code until Resume or MainMneu sets it back to 1.
		Time.timeScale = 0f;
	}
	public void Resume(){
		Time.timeScale = 1f;
		adBool = true;
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(500,80),admob.AdPosition.TOP_CENTER,0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","game");
		admob.Admob.Instance().removeNativeBanner("main1");
		admob.Admob.Instance().removeNativeBanner("main2");
		Pausepanel.SetActive (false);
	}
	public void Restart(){
		admob.Admob.Instance().removeNativeBanner("main1");
		admob.Admob.Instance().removeNativeBanner("main2");
		Application.LoadLevel(Application.loadedLevel);
	}
	public void MainMneu(){
		Time.timeScale = 1f;
		admob.Admob.Instance().removeNativeBanner("main1");
		admob.Admob.Instance().removeNativeBanner("main2");
		// This must be set before the load so the menu sees it in its first Update.
		mainClicked = true;
		Application.LoadLevel("Main Menu");
	}
	
	
	
}
