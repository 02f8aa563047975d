// A test for each thing the game does, through the example's scenes and words, then the rules beneath them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using static Game;
using static UnityEngine.GameObject;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// In the order MakeLevel places them: the first five are the sound triggers and the other four
	/// the animation ones, as Take and Skip split them.
	/// </summary>
	static readonly string[] triggers = { "crowsound", "charactertriger", "Charactertriger2", "DragonTrigger", "DragonTrigger2",
		"hittingzombie", "PointingOut", "ZombiesSWakeup", "ZombiesSWakeup2" };
	/// <summary>
	/// The shortest way from a fresh launch into "GameScene": 4.1 s passes the loading wait, then
	/// accept, play and vr.
	/// </summary>
	static readonly string[] toGame = { "wait:4.1", "accept", "play", "vr" };
	StringWriter output = new StringWriter ();
	admob.Admob admob = global::admob.Admob.Instance ();

	// Each test is a new start of the game: nothing stored, no flag set.
	public GameTests () {
		// xUnit builds a new instance per test, but Engine, Time, PlayerPrefs, the Admob banners
		// and the script flags are static and outlive it, hence the resets here and the assembly
		// attribute above that runs tests one at a time.
		Console.SetOut (output);
		PlayerPrefs.SetInt ("accept", 0);
		charactertriger.PlayerTriggered = Charactertriger2.PlayerTriggered2 = DragonTrigger.DragonTriggered = DragonTrigger2.DragonTriggered = Paused.mainClicked = false;
		Launch ();
	}

	static bool[] Flags () {
		return new[] { charactertriger.PlayerTriggered, Charactertriger2.PlayerTriggered2, DragonTrigger.DragonTriggered, DragonTrigger2.DragonTriggered };
	}

	/// <summary>
	/// Gives network names in print order, from lines ending " ad shown"; the StartApp splash line
	/// ends otherwise and is left out.
	/// </summary>
	string[] AdsShown () {
		return output.ToString ().Split ('\n').Where (l => l.EndsWith (" ad shown")).Select (l => l.Replace (" ad shown", "")).ToArray ();
	}

	[Fact]
	public void LaunchOpensThePrivacyPolicyAfterFourSeconds () {
		// 3.9 s is 39 frames, still in scene 0; 0.2 s more crosses the four seconds and opens
		// index 2.
		Play ("wait:3.9");
		Assert.Equal (0, Application.loadedLevel);
		Play ("wait:0.2");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void AcceptIsStoredAndALaterStartSkipsThePolicy () {
		Play ("wait:4.1", "accept");
		Assert.Equal (1, PlayerPrefs.GetInt ("accept"));
		Assert.Equal ("Main Menu", Application.loadedLevelName);
		Play ("launch");
		while (Application.loadedLevel != 2)
			Play ("wait:0.1");
		// Kept as a reference because LoadLevel clears every object, after which Find can no
		// longer reach the policy's panel.
		var black = Find ("PrivacyPolicy").GetComponent<PrivacyPolicy> ().black;
		Play ("wait:0.1");
		Assert.True (black.activeSelf);
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void DeclineShowsItsPanelForFourSeconds () {
		// 3.8 s after decline the panel is still up, and it is gone 0.2 s later, bracketing four
		// seconds.
		Play ("wait:4.1", "decline", "wait:3.8");
		Assert.NotNull (Find ("declinePanel"));
		Play ("wait:0.2");
		Assert.Null (Find ("declinePanel"));
		Assert.Equal ("Privacy Policy", Application.loadedLevelName);
	}

	[Fact]
	public void PolicyLinkOpensThePrivacyPolicyPage () {
		Play ("wait:4.1", "policy");
		Assert.Contains ("URL opened: https://studio.example/p/privacy-policy.html", output.ToString ());
	}

	[Fact]
	public void MainMenuShowsSplashAndBannersAndNoInterstitialOnAPlainArrival () {
		Play ("wait:4.1", "accept");
		Assert.Contains ("StartApp splash shown", output.ToString ());
		Assert.True (admob.isInterstitialReady ());
		Assert.Equal (new[] { "main1", "main2" }, admob.banners);
		Play ("wait:1");
		Assert.Null (Find ("loading"));
		Assert.Empty (AdsShown ());
	}

	[Fact]
	public void PlayShowsTheModesAndEachModeOpensItsScene () {
		Play ("wait:4.1", "accept", "play");
		Assert.NotNull (Find ("modePanel"));
		Play ("vr");
		Assert.Equal ("GameScene", Application.loadedLevelName);
		Play ("pause", "menu", "play", "simple");
		Assert.Equal ("GameSceneSimple", Application.loadedLevelName);
		Assert.Equal (new[] { "game" }, admob.banners);
	}

	[Fact]
	public void MoreAndRateUsOpenTheirUrls () {
		Play ("wait:4.1", "accept", "more", "rate");
		// Counts lines with nothing after the prefix, expecting exactly one from more and one from
		// rate.
		Assert.Equal (2, output.ToString ().Split ('\n').Count (l => l == "URL opened: "));
	}

	[Fact]
	public void GameStartsTheAdsAndPauseShowsOneAdAndFreezesTime () {
		Play (toGame);
		Assert.Equal (new[] { "game" }, admob.banners);
		Play ("pause");
		Assert.Equal (new[] { "Unity Ads" }, AdsShown ());
		Assert.Equal (new[] { "main1", "main2" }, admob.banners);
		Assert.NotNull (Find ("Pausepanel"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void ResumeUnfreezesTheGameAndRestoresItsBanner () {
		Play (toGame);
		Play ("pause", "resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (new[] { "game" }, admob.banners);
		Assert.Null (Find ("Pausepanel"));
	}

	[Fact]
	public void RestartReloadsTheGameScene () {
		Play (toGame);
		Play ("pause");
		var paused = Find ("Paused");
		Play ("restart");
		Assert.NotSame (paused, Find ("Paused"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (new[] { "game" }, admob.banners);
	}

	[Fact]
	public void PauseMenuToMainMenuShowsOneInterstitialUnderLoading () {
		Play (toGame);
		Play ("pause", "menu");
		Assert.Equal ("Main Menu", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
		// The pause's Unity Ads line comes first, then one AdMob interstitial from going to the
		// menu.
		Assert.Equal (new[] { "Unity Ads", "AdMob" }, AdsShown ());
		// 4.8 s then 0.2 s brackets the five seconds the loading panel stays.
		Play ("wait:4.8");
		Assert.NotNull (Find ("loading"));
		Play ("wait:0.2");
		Assert.Null (Find ("loading"));
	}

	[Fact]
	public void SoundTriggersMakeASoundCopyForTenSecondsAndSetTheirFlags () {
		Play (toGame);
		foreach (var trigger in triggers.Take (5)) {
			Play ("walk:" + trigger);
			Assert.Equal (Find (trigger).transform.position, Find (trigger + " sound(Clone)").transform.position);
		}
		Assert.DoesNotContain (false, Flags ());
		// The first copy was made four frames before the last: after 9.4 s the oldest is 9.8 s old
		// and all five remain; 0.7 s more makes the newest 10.1 s old, so none remain.
		Play ("wait:9.4");
		Assert.Equal (5, SoundCopies ());
		Play ("wait:0.7");
		Assert.Equal (0, SoundCopies ());
	}

	[Fact]
	public void AnimationTriggersPlayTheirClipsWithASoundCopy () {
		Play (toGame);
		foreach (var trigger in triggers.Skip (5))
			Play ("walk:" + trigger);
		// Clips follow creation order, so hittingzombie's character comes before PointingOut's.
		Assert.Equal (new[] { "hittingzombie Character fallBack", "PointingOut Character Skeleton_pointing_A" }, Clips ().Take (2));
		Assert.Equal (7, Clips ().Count (c => c.StartsWith ("ZombiesSWakeup") && c.EndsWith ("standUp")));
		Assert.Equal (4, SoundCopies ());
	}

	[Fact]
	public void MoversFaceAndFlyToTheirMarkersAtEightUnitsASecondAndStop () {
		Play (toGame);
		foreach (var (trigger, mover, marker) in new[] { ("Charactertriger2", "zombie", "ZPO1"), ("DragonTrigger", "dragon", "DPO3"), ("DragonTrigger2", "dragon2", "D2PO2") }) {
			var start = Find (mover).transform.position;
			var target = Find (marker).transform.position;
			Play ("walk:" + trigger, "wait:1");
			Assert.Equal (8f, Vector3.Distance (start, Find (mover).transform.position), 3);
			// Movers and markers share a height, so the turn is pure yaw and its y component is
			// enough to compare.
			Assert.Equal (Quaternion.LookRotation (target - start).y, Find (mover).transform.rotation.y, 4);
			// Six seconds in all at eight units a second covers 48 units, more than the 40 to each
			// marker.
			Play ("wait:5");
			var stop = Find (mover).transform.position;
			Assert.True (Vector3.Distance (stop, target) <= 1f && Vector3.Distance (start, stop) <= Vector3.Distance (start, target));
			Play ("wait:1");
			Assert.Equal (stop, Find (mover).transform.position);
		}
		Assert.DoesNotContain (true, Flags ());
	}

	// The rules beneath them.

	[Fact]
	public void EachPauseShowsAtMostOneAdFromTheFirstReadyNetwork () {
		Play (toGame);
		Play ("pause", "pause", "resume", "pause", "resume");
		Heyzap.HZInterstitialAd.Show ();
		Play ("pause", "resume");
		AppLovin.PreloadInterstitial ();
		Play ("pause", "resume", "pause");
		// The second Heyzap line is the test's own, using its ad up.
		Assert.Equal (new[] { "Unity Ads", "Heyzap", "Heyzap", "StartApp", "AppLovin", "AppLovin" }, AdsShown ());
	}

	[Fact]
	public void ObjectsNotTaggedPlayerTriggerNothing () {
		Play (toGame);
		foreach (var trigger in triggers) {
			// The zombie is tagged "zombie", so landing it on each trigger and running the touch
			// pass must start nothing.
			Find ("zombie").transform.position = Find (trigger).transform.position;
			Play ("wait:0.1");
		}
		Assert.Equal (0, SoundCopies ());
		Assert.DoesNotContain (true, Flags ());
		Assert.Empty (Clips ());
	}

	[Fact]
	public void PausedTimeFreezesMoversAndSoundCopies () {
		Play (toGame);
		Play ("walk:DragonTrigger", "wait:1", "pause");
		var dragon = Find ("dragon").transform.position;
		// Time scale 0 makes these frames pass no game time; the copy was about 1 s old at the
		// pause, so 9 s after resuming puts it past ten seconds.
		Play ("wait:20");
		Assert.Equal (dragon, Find ("dragon").transform.position);
		Assert.Equal (1, SoundCopies ());
		Play ("resume", "wait:9");
		Assert.Equal (0, SoundCopies ());
	}

	[Fact]
	public void MainMenuInterstitialComesOnlyWithinItsFiveSeconds () {
		Play ("wait:4.1", "accept", "wait:5");
		// Set only after the menu's five seconds are over, so neither the loading panel nor an ad
		// should come.
		Paused.mainClicked = true;
		Play ("wait:1");
		Assert.Null (Find ("loading"));
		Assert.Empty (AdsShown ());
	}
}
