// Plays the Unity host's part: makes each scene's objects, plays frames and turns words into the player's touches and steps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game without a screen: Launch gives the stub Application the level list and MakeLevel,
/// its builder for each load, then opens scene 0. Play takes words one by one, each a wait, a walk
/// of the Player onto a trigger, a relaunch or a button press found by reflection, and runs 0.1 s
/// frames so the scripts react. Status then prints one line of what is up.
/// </summary>
public static class Game {
	// Every button and trigger, from launch to a later start.
	static readonly string[] walkThrough = { "wait:4.1", "decline", "wait:4", "policy", "accept", "more", "rate", "play", "vr",
		"walk:crowsound", "walk:charactertriger", "walk:Charactertriger2", "walk:DragonTrigger", "walk:DragonTrigger2",
		"walk:hittingzombie", "walk:PointingOut", "walk:ZombiesSWakeup", "walk:ZombiesSWakeup2", "wait:6", "pause", "resume",
		"pause", "restart", "pause", "menu", "wait:5", "play", "simple", "launch", "wait:4.2" };
	/// <summary>
	/// Status lists only those Find reaches, and Find skips inactive objects.
	/// </summary>
	static readonly string[] panels = { "black", "declinePanel", "loading", "modePanel", "Pausepanel" };
	static readonly Dictionary<string, string> buttons = new Dictionary<string, string> {
		["accept"] = "Accept", ["decline"] = "Decline", ["policy"] = "PrivacyPolicyLink", ["play"] = "PlayButton",
		["more"] = "MoreButton", ["rate"] = "RateUsButton", ["simple"] = "Simple", ["vr"] = "VR", ["pause"] = "PausedButton",
		["resume"] = "Resume", ["restart"] = "Restart", ["menu"] = "MainMneu" };

	static void Main (string[] args) {
		Launch ();
		Play (args.Length > 0 ? args : walkThrough);
	}

	// The game's start: time runs, no banner is up and build scene 0 opens.
	public static void Launch () {
		// A "launch" word calls this mid-run; a time scale left at 0 by a pause would otherwise
		// make every later frame pass no game time.
		Time.timeScale = 1f;
		admob.Admob.Instance ().banners.Clear ();
		Application.levels = new[] { "Loading", "Main Menu", "Privacy Policy", "GameScene", "GameSceneSimple" };
		// Must be set before LoadLevel, which calls it at once.
		Application.makeLevel = MakeLevel;
		Application.LoadLevel (0);
	}

	public static void Play (params string[] words) {
		foreach (var word in words) {
			Console.WriteLine ("> " + word);
			var parts = word.Split (':');
			// The frame count is rounded, not truncated, so a product a hair under a whole number
			// keeps its last 0.1 s frame; invariant culture keeps "4.1" parsing under any locale.
			if (parts[0] == "wait")
				for (int frames = (int) Math.Round (float.Parse (parts[1], CultureInfo.InvariantCulture) * 10); frames > 0; frames--)
					Engine.Frame (0.1f);
			else {
				// A touch or step comes within a frame.
				var button = buttons.TryGetValue (word, out string method) ? Engine.objects.Select (o => o.GetComponent<MonoBehaviour> ())
					.FirstOrDefault (b => b?.GetType ().GetMethod (method) != null) : null;
				// The lookup above checks only each object's first script, in creation order; a
				// walk puts the Player on the target's position so the next frame's touch pass,
				// which fires within 1 unit, calls the trigger's OnTriggerEnter.
				if (parts[0] == "walk")
					GameObject.Find ("Player").transform.position = GameObject.Find (parts[1]).transform.position;
				else if (word == "launch")
					Launch ();
				else if (button == null)
					Console.WriteLine ("no button for " + word + " here");
				else
					button.GetType ().GetMethod (method).Invoke (button, null);
				Engine.Frame (0.1f);
			}
			Console.WriteLine (Status ());
		}
	}

	// One line of what the player sees.
	static string Status () {
		string status = $"[{Application.loadedLevelName}] panels up: {string.Join (", ", panels.Where (p => GameObject.Find (p) != null))}"
			+ $"; time scale {Time.timeScale}; banners: {string.Join (", ", admob.Admob.Instance ().banners)}";
		// Only game scenes have a Player, and they also hold the three movers these Find calls
		// need.
		return GameObject.Find ("Player") == null ? status : status + $"; {string.Join (", ", new[] { "zombie", "dragon", "dragon2" }.Select (n => n + " at " + GameObject.Find (n).transform.position))}"
			+ $"; clips: {string.Join (", ", Clips ())}; sound copies {SoundCopies ()}";
	}

	// Each animated object with the clip it plays.
	public static IEnumerable<string> Clips () {
		return Engine.objects.Where (o => o.GetComponent<Animation> ()?.playing != null).Select (o => o.name + " " + o.GetComponent<Animation> ().playing);
	}

	public static int SoundCopies () {
		// Instantiate appends "(Clone)" to every copy, so any copy counts, not only sounds.
		return Engine.objects.Count (o => o.name.EndsWith ("(Clone)"));
	}

	static void MakeLevel (string level) {
		if (level == "Loading")
			new GameObject ("loadingPanel").AddComponent<loadingPanel> ();
		else if (level == "Privacy Policy") {
			var policy = new GameObject ("PrivacyPolicy").AddComponent<PrivacyPolicy> ();
			policy.black = Panel ("black");
			policy.declinePanel = Panel ("declinePanel");
		} else if (level == "Main Menu") {
			var menu = new GameObject ("MainMenu").AddComponent<MainMenu> ();
			menu.loading = Panel ("loading");
			menu.modePanel = Panel ("modePanel");
		} else {
			new GameObject ("Paused").AddComponent<Paused> ().Pausepanel = Panel ("Pausepanel");
			// Triggers sit 10 units apart and the Player starts 30 away, beyond the 1-unit touch
			// distance, so nothing touches at the start.
			Body ("Player", new Vector3 (0f, 0f, -30f));
			Trigger<crowsound> (0f);
			Trigger<charactertriger> (10f);
			Trigger<Charactertriger2> (20f);
			Trigger<DragonTrigger> (30f);
			Trigger<DragonTrigger2> (40f);
			Trigger<hittingzombie> (50f);
			Trigger<PointingOut> (60f);
			Trigger<ZombiesSWakeup> (70f);
			Trigger<ZombiesSWakeup2> (80f);
			// Each marker is 40 units from its mover: (0, 0, 50) to (24, 0, 82) gives the square
			// root of 576 + 1024, and the dragons use the same offset.
			Body ("zombie", new Vector3 (0f, 0f, 50f)).AddComponent<ZombieMovement> ().pos2 = Body ("ZPO1", new Vector3 (24f, 0f, 82f));
			Body ("dragon", new Vector3 (40f, 10f, 50f)).AddComponent<dragonmovement> ().Dpos2 = Body ("DPO3", new Vector3 (64f, 10f, 82f));
			Body ("dragon2", new Vector3 (80f, 10f, 50f)).AddComponent<DragonMovement2> ().D2pos2 = Body ("D2PO2", new Vector3 (104f, 10f, 82f));
		}
	}

	static GameObject Panel (string name) {
		var panel = new GameObject (name);
		panel.SetActive (false);
		return panel;
	}

	// An object with a Collider, tagged with its name (such as "Player" or "ZPO1").
	static GameObject Body (string name, Vector3 position) {
		var body = new GameObject (name) { tag = name };
		body.AddComponent<Collider> ();
		body.transform.position = position;
		return body;
	}

	// A trigger named after its script, with its sound and its characters (each with an Animation).
	static void Trigger<T> (float x) where T : MonoBehaviour, new () {
		var trigger = Body (typeof (T).Name, new Vector3 (x, 0f, 0f)).AddComponent<T> ();
		// Fills each public GameObject field with a new object named after type and field, such as
		// "hittingzombie Character"; all but the sound get an Animation, and none has a Collider.
		foreach (var field in typeof (T).GetFields ().Where (f => f.FieldType == typeof (GameObject))) {
			var part = new GameObject (typeof (T).Name + " " + field.Name);
			if (field.Name != "sound")
				part.AddComponent<Animation> ();
			field.SetValue (trigger, part);
		}
	}
}
