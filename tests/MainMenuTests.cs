/*
 * Runs the main menu through Player and checks what it prints and which panel is active. xUnit
 * makes a new instance for each test, so the constructor sends console output into a fresh
 * StringWriter and reloads the menu every time. LoadMainMenu clears GameObject.scene, but
 * PlayerPrefs values stay from earlier tests in the same process.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MainMenuTests {
	StringWriter output = new StringWriter ();
	MainMenuScriptNew menu;

	public MainMenuTests () {
		Console.SetOut (output);
		// Setting zero here means SceneStart's check for 1 passes only if loading the menu sets
		// it.
		Time.timeScale = 0;
		Advertisement.ready = false;
		menu = Player.LoadMainMenu ();
	}

	void Click (string line, string printed) {
		Player.Frame (menu, line);
		// EndsWith checks only the latest output, so each Click must print exactly these lines
		// last, separated and ended by "\n".
		Assert.EndsWith (printed + "\n", output.ToString ());
	}

	void AssertShown (GameObject panel) {
		// Single throws unless exactly one panel is active, so this also fails when two panels are
		// shown at once.
		Assert.Equal (panel, new[] { menu.MainMenuButtons, menu.RateUsDialog, menu.ExitDialog }.Single (p => p.activeSelf));
	}

	[Fact]
	public void SceneStart () {
		Assert.NotNull (GameObject.Find ("MainEnv").GetComponent<GoogleMobileAdsDemoScript> ());
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Unity Ads initialised with game id YOUR_UNITY_ADS_GAME_ID", output.ToString ());
		AssertShown (menu.MainMenuButtons);
	}

	[Fact]
	public void StoreListsTheCatalogue () {
		Assert.Contains ("Store offers Unlock All Cars (com.example.stuntracer.unlockall, 2.99)\nStore offers 10 Pack of 10 Coins (com.game.pack10, 0.99)", output.ToString ());
	}

	[Fact]
	public void Play () {
		Click ("PlayButtonClicked", "Play sound buttonclick\nLoad level ModeSelection");
	}

	[Fact]
	public void ModesAreSaved () {
		var modes = new[] { "FreeModeClicked", "TimeTrialModeClicked", "ArcadeModeClicked" };
		// Button i saves mode i+1: Free gives 1, TimeTrial 2 and Arcade 3.
		for (var i = 0; i < 3; i++) {
			Click (modes[i], "Load level LevelSelection\nPlay sound buttonclick");
			Assert.Equal (i + 1, PlayerPrefs.GetInt ("SelectedMode"));
		}
	}

	[Fact]
	public void RateDialog () {
		Player.Frame (menu, "ShowRateDialog");
		AssertShown (menu.RateUsDialog);
		Click ("LikeButtonClicked", "Play sound buttonclick\nOpen URL market://details?id=com.example.stuntracer");
		Assert.Equal (1, PlayerPrefs.GetInt ("AlreadyRated"));
		AssertShown (menu.MainMenuButtons);
		Player.Frame (menu, "ShowRateDialog");
		Click ("LaterButtonClicked", "Play sound buttonclick");
		AssertShown (menu.MainMenuButtons);
	}

	[Fact]
	public void ExitDialog () {
		// No public method is named Escape, so Frame parses the line as KeyCode.Escape.
		Click ("Escape", "Play sound buttonclick\nAdMob interstitial shown");
		AssertShown (menu.ExitDialog);
		Click ("NoButtonClicked", "Play sound buttonclick");
		AssertShown (menu.MainMenuButtons);
		Advertisement.ready = true;
		Click ("QuitButtonClicked", "Play sound buttonclick\nUnity Ads shown");
		AssertShown (menu.ExitDialog);
		Click ("YesButtonClicked", "Play sound buttonclick\nQuit");
	}

	[Fact]
	public void MoreApps () {
		Click ("MoreAppsButtonClicked", "Play sound buttonclick\nOpen URL market://search?q=pub:Sample Publisher");
	}
}
