// Does the Unity player's part: loads the main menu scene, then runs one frame per line read.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

var menu = Player.LoadMainMenu ();
void Panels () {
	var panels = new[] { menu.MainMenuButtons, menu.RateUsDialog, menu.ExitDialog };
	Console.WriteLine ("Active: " + string.Join (", ", panels.Where (p => p.activeSelf).Select (p => p.name)));
}
Panels ();
// Panels is the loop's step, so the active panels are printed after each frame; input ends when
// ReadLine returns null.
for (string line; (line = Console.ReadLine ()) != null; Panels ())
	Player.Frame (menu, line);

public static class Player {
	public static MainMenuScriptNew LoadMainMenu () {
		var env = new GameObject ("MainEnv");
		env.AddComponent<GoogleMobileAdsDemoScript> ();
		env.AddComponent<SoomlaIAPScript> ();
		Resources.prefabs["MainEnv"] = env;
		// The scene is cleared after MainEnv is stored as a prefab, so MainEnv itself gets no
		// messages from Send; only a copy made from it joins the scene.
		GameObject.scene.Clear ();
		new GameObject ("buttonclick").AddComponent<AudioSource> ();
		var menu = new GameObject ("MainMenu").AddComponent<MainMenuScriptNew> ();
		menu.MainMenuButtons = new GameObject ("MainMenuButtons");
		menu.RateUsDialog = new GameObject ("RateUsDialog");
		menu.ExitDialog = new GameObject ("ExitDialog");
		Send ("Awake");
		Send ("Start");
		return menu;
	}

	public static void Frame (MainMenuScriptNew menu, string line) {
		// A line naming a public method declared on MainMenuScriptNew is called like a button
		// click; any other line is parsed as a KeyCode, for example "Escape".
		var handler = typeof (MainMenuScriptNew).GetMethod (line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		Input.pressed = KeyCode.None;
		if (handler != null)
			handler.Invoke (menu, null);
		else
			Enum.TryParse (line, out Input.pressed);
		Send ("Update");
	}

	static void Send (string message) {
		// ToList takes a snapshot of the components, so handlers that create objects don't change
		// the scene list while it is being read.
		foreach (var behaviour in GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components).ToList ())
			behaviour.GetType ().GetMethod (message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (behaviour, null);
	}
}
