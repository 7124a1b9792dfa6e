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
}
