// Plays the engine's part: builds the scene that a scene file would hold, sends Awake, OnEnable and
// Update, and clicks the buttons typed on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Objects of the loaded scene in creation order, which is also the order Main prints them in.
/// </summary>
public static class Example {
	public static List<GameObject> scene;

	/// <summary>
	/// Registers the new object in scene so Send and the printout reach it; passing false makes it
	/// start inactive.
	/// </summary>
	static GameObject Add(string name, bool active = true) {
		GameObject gameObject = new GameObject(name);
		gameObject.activeSelf = active;
		scene.Add(gameObject);
		return gameObject;
	}

	static void Send(string methodName) {
		// ToList snapshots which objects are active before any handler runs, so an object
		// activated during the pass waits for the next Send.
		foreach (GameObject gameObject in scene.Where(o => o.activeSelf).ToList()) {
			gameObject.SendMessage(methodName);
		}
	}

	public static void Load(string name) {
		scene = new List<GameObject>();
		if (name == "Menu") {
			UI_Language language = Add("language").AddComponent<UI_Language>();
			language.english = new[] { "Play" };
			language.japan = new[] { "プレイ" };
			language.vietnam = new[] { "Chơi" };
			GameObject title = Add("title");
			title.AddComponent<Text>();
			title.AddComponent<Localization>();
			GameObject panel = Add("languagePanel");
			panel.AddComponent<Choose_language>().pn_chooselanguage = panel;
			Add("stars").AddComponent<loadStar>();
			GameObject diamond = Add("diamond");
			diamond.AddComponent<Text>();
			diamond.AddComponent<loadKimCuong>();
			// The out-of-diamond panel starts inactive, so Load sends it neither Awake nor
			// OnEnable.
			Add("menu").AddComponent<MenuDemoControl>().panelOutOfDiamond = Add("outOfDiamond", false);
			PlayerSave save = Add("characters").AddComponent<PlayerSave>();
			save.imaUnlock = new Image[4];
			save.imalock = new Image[4];
			save.imaNhanvat = new Image[4];
			for (int i = 0; i < 4; i++) {
				save.imaUnlock[i] = Add("unlock" + i).AddComponent<Image>();
				save.imalock[i] = Add("lock" + i).AddComponent<Image>();
				save.imaNhanvat[i] = Add("character" + i).AddComponent<Image>();
			}
			save.panelUnlock = Add("unlockPanel", false);
			save.waitText = save.panelUnlock.AddComponent<Text>();
		}
		else if (name == "Loading") {
			Add("loading").AddComponent<LoadingScenesControll>().NextScenes = "Game";
		}
		else if (name == "Game") {
			Add("game").AddComponent<PlayerSelected>().player = new[] { Add("player0"), Add("player1"), Add("player2"), Add("player3") };
		}
		// All Awake calls finish before any OnEnable, so OnEnable code can read Instance fields
		// that Awake set.
		Send("Awake");
		Send("OnEnable");
	}

	static void Frame() {
		Time.deltaTime = Time.unscaledDeltaTime = 0.1f;
		Send("Update");
		// LoadLevel during Update only records the name; the scene switches here, after every
		// object's Update, and the new scene gets its first Update next frame.
		string level = Application.levelToLoad;
		if (level != null) {
			Application.levelToLoad = null;
			Load(level);
		}
	}

	public static void Wait(float seconds) {
		// Seconds round to whole frames: 1.8 gives 18 frames and 0.04 gives none.
		for (int i = 0; i < Math.Round(seconds * 10); i++) {
			Frame();
		}
	}

	public static void Click(string className, string methodName, params int[] arguments) {
		// Uses the first component in scene order with that class name; First throws if none
		// matches.
		Component component = scene.SelectMany(o => o.components).First(c => c.GetType().Name == className);
		component.GetType().GetMethod(methodName).Invoke(component, arguments.Cast<object>().ToArray());
		// Each click is followed by one frame, so its effects after Update are visible.
		Frame();
	}

	public static void Main(string[] args) {
		Load(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words[0] == "wait") {
				Wait(float.Parse(words[1]));
			}
			else {
				Click(words[0], words[1], words.Skip(2).Select(int.Parse).ToArray());
			}
			// Every object is printed, hidden ones too, with any text, and with the colour and
			// horizontal scale of any image.
			foreach (GameObject gameObject in scene) {
				Text text = gameObject.GetComponent<Text>();
				Image image = gameObject.GetComponent<Image>();
				Console.WriteLine(gameObject.name + (gameObject.activeSelf ? " shown" : " hidden") + (text != null ? " \"" + text.text + "\"" : "") + (image != null ? " " + image.color + " scale " + gameObject.transform.localScale.x : ""));
			}
		}
		// Prefs reach disk only after standard input ends.
		PlayerPrefs.Save();
	}
}
