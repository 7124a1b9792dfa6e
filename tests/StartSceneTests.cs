using UnityEngine;
using Xunit;

public class StartSceneTests {
	[Fact]
	public void StartLoadsTheGameAndUnknownCommandsChangeNothing() {
		Assert.Contains("scene start", Play.Begin());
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
		Assert.Contains("scene FlappyMask", Play.Run("click Start"));
		Assert.Contains("mixer musicParam -80\nmixer fxParam -20\n", Play.Run("wait 0.1"));
	}
}
