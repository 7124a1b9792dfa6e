/*
 * Plays the FlappyMask scene with the player's commands and checks flight, obstacle spawning and
 * despawn, scoring and cheers, both kinds of death with the return to start, background and rays,
 * and voice timing. Tests set positions and score text directly instead of playing. KeepHeroAloft
 * parks the hero at x 20 without gravity, so timing checks are not ended by a death.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests {
	[Fact]
	public void TapLiftsTheHeroOnlyBelowTheCeilingWhileAlive() {
		Play.Begin();
		Play.Run("click Start", "wait 0.2");
		hero flyer = Play.Get<hero>("hero");
		Rigidbody2D body = flyer.GetComponent<Rigidbody2D>();
		float falling = body.velocity.y;
		Assert.Contains("sound flap fx", Play.Run("click Tap"));
		// The tap adds 6, and the frame that the click runs takes off one frame of gravity,
		// 9.81/60.
		Assert.Equal(falling + 6 - 9.81f / 60, body.velocity.y, 0.01f);
		Assert.Equal(5 * body.velocity.y, flyer.transform.eulerAngles.z);
		flyer.transform.position = new Vector3(-3, 6, 0);
		Play.Run("wait 0.1");
		// From y 6, six frames leave the hero at 5.5, where a tap plays no flap.
		Assert.Equal(5.5f, flyer.transform.position.y);
		Assert.DoesNotContain("flap", Play.Run("click Tap"));
		Play.Run("wait 2.5");
		Assert.True(flyer.isDead);
		Assert.DoesNotContain("flap", Play.Run("click Tap"));
	}

	[Fact]
	public void ObstaclesComeEveryTwoAndAHalfSecondsAndGoAtDespawn() {
		Play.Begin();
		Play.Run("click Start");
		Play.KeepHeroAloft();
		Transform first = Play.Find("Obstacle").transform;
		Assert.Equal(12, first.position.x);
		Assert.InRange(first.position.y, -1.5f, 3.2f);
		Play.Run("wait 2.45");
		// Obstacles move left at GameSettings.fGSpeed units per second, and no new one comes until
		// just after 2.5 s.
		Assert.Equal(12 - GameSettings.fGSpeed * 2.45f, first.position.x, 0.01f);
		Assert.Single(Engine.Objects, o => o.name == "Obstacle");
		Play.Run("wait 0.1");
		Assert.Equal(2, Engine.Objects.Count(o => o.name == "Obstacle"));
		// The despawn box is met once x is below -11, so a few frames of scrolling from -10.9
		// remove the obstacle.
		first.position = new Vector3(-10.9f, first.position.y, 0);
		Play.Run("wait 0.05");
		Assert.DoesNotContain(first.gameObject, Engine.Objects);
	}

	[Fact]
	public void PassingAGapScoresOnceAndEachTenCheersOnce() {
		Play.Begin();
		Play.Run("click Start");
		Play.KeepHeroAloft();
		Text score = Play.Get<Text>("Score");
		Assert.Contains("sound point\n", FlyIntoTheNewestGap());
		Assert.Equal("1", score.text);
		FlyIntoTheNewestGap();
		Assert.Equal("1", score.text);
		// Set to 9, so the next point makes 10, a multiple of ten, and cheers; 11 does not.
		score.text = "9";
		Play.Run("wait 2.5");
		Assert.Contains("sound cheer", FlyIntoTheNewestGap());
		Assert.Equal("10", score.text);
		Play.Run("wait 2.5");
		Assert.DoesNotContain("cheer", FlyIntoTheNewestGap());
		Assert.Equal("11", score.text);
	}

	// Into the gap for a frame, then back out of the obstacles' way.
	static string FlyIntoTheNewestGap() {
		Transform flyer = Play.Find("hero").transform;
		flyer.position = Play.Find("Gap").transform.position;
		string printed = Play.Run("wait 0.02");
		flyer.position = new Vector3(20, 0, 0);
		Play.Run("wait 0.02");
		return printed;
	}

	[Fact]
	public void GroundAndPipesKillTheHeroAndLoadTheStart() {
		Play.Begin();
		Play.Run("click Start");
		Play.Get<Text>("Score").text = "4";
		hero flyer = Play.Get<hero>("hero");
		string printed = "";
		while (!flyer.isDead) {
			printed += Play.Run("wait 0.02");
		}
		Assert.Contains("sound death fx", printed);
		Assert.Equal(4, PlayerPrefs.GetInt("curScore"));
		Play.Run("wait 1.95");
		Assert.Equal(-4.8f, flyer.transform.position.y);
		Assert.Contains("scene start", Play.Run("wait 0.1"));

		Play.Run("click Start", "wait 0.02");
		flyer = Play.Get<hero>("hero");
		// 3 above the centre lies inside the upper pipe, whose box spans 1.5 to 11.5 above it.
		flyer.transform.position = Play.Find("Obstacle").transform.position + new Vector3(0, 3, 0);
		Assert.Contains("sound death fx", Play.Run("wait 0.02"));
		Assert.True(flyer.isDead);
		// A pipe death loads start about 1 s later; the ground death above took about 2 s.
		Assert.DoesNotContain("scene start", Play.Run("wait 0.95"));
		Assert.Contains("scene start", Play.Run("wait 0.1"));
	}

	[Fact]
	public void BackgroundScrollsAndSnapsBackAndRaysTurn() {
		Play.Begin();
		Transform rays = Play.Find("Rays").transform;
		float angle = rays.eulerAngles.z;
		Play.Run("wait 1");
		// The rays turn 0.5 degrees back each frame: 30 over 60 frames.
		Assert.Equal(angle - 0.5f * 60, rays.eulerAngles.z, 0.01f);
		Play.Run("click Start", "wait 0.02");
		Play.KeepHeroAloft();
		Transform background = Play.Find("Background").transform;
		Play.Run("wait 16.5");
		Assert.Equal(-Time.time, background.position.x, 0.01f);
		Play.Run("wait 0.6");
		// Scrolling 1 unit a second, the background jumps 18 to the right once within these 0.6 s.
		Assert.Equal(18 - Time.time, background.position.x, 0.01f);
	}

	[Fact]
	public void VoicesPlayAtTheirTimes() {
		Play.Begin();
		Assert.DoesNotContain("jingle", Play.Run("wait 14.9"));
		Assert.Contains("sound jingle", Play.Run("wait 0.2"));
		Assert.Contains("sound hello fx", Play.Run("click Start"));
		Play.KeepHeroAloft();
		Assert.DoesNotContain("taunt", Play.Run("wait 2.9"));
		Assert.Contains("sound taunt", Play.Run("wait 0.2"));
		Assert.DoesNotContain("taunt", Play.Run("wait 19.8"));
		Assert.Contains("sound taunt", Play.Run("wait 0.2"));
	}
}
