/*
 * Runs the main menu. Start sets up the ad SDKs, shows a splash ad, preloads an interstitial and
 * shows two native banners tagged "main1" and "main2". After a return from the pause menu
 * (Paused.mainClicked), Update shows a loading overlay and tries the interstitial for five
 * seconds. The Simple and VR handlers remove both banners by tag before loading their game scene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	private float timer;
	public GameObject loading;
	bool adBool = true;
	bool adBool1 = true;
	public GameObject modePanel;

	// Use this for initialization
	void Start () {
		// Update subtracts frame time from this, so at 60 fps the window ends after about 300
		// frames.
		timer = 5f;
		adBool = true;
		adBool1 = true;
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();
		StartApp.StartAppWrapper.showSplash ();		
		admob.Admob.Instance ().initAdmob ("", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		admob.Admob.Instance ().loadInterstitial ();
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(550,80),admob.AdPosition.BOTTOM_CENTER,0,"YOUR_ADMOB_NATIVE_UNIT_ID_1","main1");
		admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(400,280),admob.AdPosition.TOP_LEFT,0,"YOUR_ADMOB_NATIVE_UNIT_ID_2","main2");
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		// Paused.MainMneu sets this flag just before loading this scene. Clearing it only after
		// the ad is shown limits each return to one interstitial.
		if (timer > 0f && Paused.mainClicked == true) {
			loading.SetActive(true);
			if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
				Paused.mainClicked = false;
			}		
		}
		// The overlay hides when the window ends, whether or not an ad appeared.
		if (timer <= 0f) {
			loading.SetActive(false);		
		}
	}

	public void PlayButton(){
			modePanel.SetActive (true);		
	}
	public void MoreButton(){
		Application.OpenURL ("");
	}
	public void RateUsButton(){
		Application.OpenURL ("");
	}
	public void Simple(){
		admob.Admob.Instance().removeNativeBanner("main1");
		admob.Admob.Instance().removeNativeBanner("main2");
		Application.LoadLevel ("GameSceneSimple");

	}
	public void VR(){
		admob.Admob.Instance().removeNativeBanner("main1");
		admob.Admob.Instance().removeNativeBanner("main2");
		Application.LoadLevel ("GameScene");
		
	}
}
