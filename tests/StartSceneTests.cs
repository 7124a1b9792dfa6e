/*
 * Drives the start scene with the player's commands and checks its buttons' scene changes, unknown
 * commands, volumes carried from the options sliders into the game scene, the scoreboard's last
 * and best scores, the options panel and its buttons, and quitting. The quit test feeds
 * Program.Main its input to check that lines after a quit never run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartSceneTests {
	[Fact]
	public void StartLoadsTheGameAndUnknownCommandsChangeNothing() {
		Assert.Contains("scene start", Play.Begin());
		// Neither command matches, so each prints just its error line and no state.
		Assert.Equal("no such command, button or slider: click Nope\nno such command, button or slider: slide Start 3\n",
			Play.Run("click Nope", "slide Start 3"));
		Assert.Equal("start", Application.loadedLevelName);
		Assert.Contains("scene FlappyMask", Play.Run("click Start"));
		Assert.Equal("FlappyMask", Application.loadedLevelName);
	}

	[Fact]
	public void VolumesSetOnTheSlidersAreTheOnesTheNextSceneApplies() {
		Play.Begin();
		Play.Run("click Options", "slide FxVolume -20", "slide MusicVolume -45");
		string next = Play.Run("click Start");
		Assert.Contains("scene FlappyMask\n", next);
		// Music set to -45 is expected to come out as -80, and ahead of fx.
		Assert.Contains("mixer musicParam -80\nmixer fxParam -20\n", next);
	}

	[Fact]
	public void InstructionsAndFirstPlayOpenTheInstructionsAndBackReturns() {
		Play.Begin();
		foreach (string button in new[] { "Instructions", "FirstPlay" }) {
			Assert.Contains("scene instruction_scene", Play.Run("click " + button));
			Assert.Contains("scene start", Play.Run("click Back"));
		}
	}

	[Fact]
	public void ExitQuitsAndThePlayerEnds() {
		string printed = Play.Main("click Exit\nclick Start\n");
		Assert.EndsWith("\nquit\n", printed);
		Assert.DoesNotContain("FlappyMask", printed);
	}

	[Fact]
	public void ScoreBoardShowsTheLastScoreAndKeepsTheBest() {
		Assert.Contains("sound welcome fx", Play.Begin());
		// The welcome plays on the first start only, not when a run returns to it.
		Assert.DoesNotContain("welcome", PlayRun("4"));
		Assert.Equal("4", Play.Get<Text>("Score").text);
		Assert.Equal("4", Play.Get<Text>("HighScore").text);
		// The last score is shown once, then curScore reads 0.
		Assert.Equal(0, PlayerPrefs.GetInt("curScore"));
		PlayRun("2");
		Assert.Equal("2", Play.Get<Text>("Score").text);
		Assert.Equal("4", Play.Get<Text>("HighScore").text);
	}

	// A run that scores the given points, then falls to the ground and ends on the start scene.
	static string PlayRun(string points) {
		Play.Run("click Start");
		Play.Get<Text>("Score").text = points;
		// 3.5 s without taps is enough to fall, die and be back on start.
		string printed = Play.Run("wait 3.5");
		Assert.Equal("start", Application.loadedLevelName);
		return printed;
	}

	[Fact]
	public void OptionsShowsAndHidesTheMenuPanel() {
		Play.Begin();
		string opened = Play.Run("click Options");
		Assert.Contains("sound open\n", opened);
		Assert.Contains("  FxVolume", opened);
		Assert.Equal(1, PlayerPrefs.GetInt("IsMenuOpen"));
		string closed = Play.Run("click Options");
		Assert.Contains("sound close\n", closed);
		Assert.DoesNotContain("FxVolume", closed);
		Assert.Equal(0, PlayerPrefs.GetInt("IsMenuOpen"));
	}

	[Fact]
	public void MenuButtonsHideThePanelOpenTheCreditsAndQuit() {
		Play.Begin();
		Play.Run("click Options");
		Assert.Contains("sound close\n", Play.Run("click MenuBack"));
		Assert.Contains("FxVolume", Play.Run("wait 0.15"));
		// The panel hides between 0.15 and 0.25 s after MenuBack, not at once.
		Assert.DoesNotContain("FxVolume", Play.Run("wait 0.1"));
		Play.Run("click Options", "click Credits");
		Assert.Contains("scene Credits", Play.Run("wait 0.2"));
		// Opening the credits records start as the last scene.
		Assert.Equal("start", PlayerPrefs.GetString("PlayerPrefsLastScene"));
		Assert.Contains("scene start", Play.Run("click Back"));
		Assert.Contains("sound exit\n", Play.Run("click Options", "click MenuExit"));
		Assert.Equal("quit\n", Play.Run("wait 0.2"));
	}
}
