using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests take the static engine stand-in in turn.
public class JobTests {
	StringWriter output = new StringWriter();

	public JobTests () {
		Console.SetOut(output);
		Input.axis = 0;
		PlayerPrefs.SetInt("PlayerScore", 0);
		Program.Begin();
	}

	static int Score => GameObject.Find("Main Camera").GetComponent<HUDscript>().playerScore;

	static Transform Player => GameObject.Find("Player").transform;

	/// <summary>
	/// Two frames are needed: the first swaps in the new scene at its end, and the second runs the
	/// new scripts' Start and first Update.
	/// </summary>
	static void Level (int level) {
		Application.LoadLevel(level);
		Application.Frame();
		Application.Frame();
	}

	/// <summary>
	/// Teleporting and running one frame lets the collision pass find the player touching the named
	/// object and send OnTriggerEnter2D.
	/// </summary>
	static void MoveTo (string name) {
		Player.position = GameObject.Find(name).transform.position;
		Application.Frame();
	}

	[Fact]
	public void SpaceStartsLevelOneFromZero () {
		// The final assertion shows that starting level 1 from the start scene resets this saved
		// 500 to 0.
		PlayerPrefs.SetInt("PlayerScore", 500);
		Program.Play("right 1");
		Assert.Equal(0, Application.loadedLevel);
		Program.Play("space");
		Program.Play("wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Score);
	}

	[Fact]
	public void RunAtMaxSpeedFacingTheWayRun () {
		Level(1);
		var sprite = GameObject.Find("PlayerSprite").transform;
		Program.Play("left 1");
		Program.Play("wait 1");
		Assert.Equal(-5, Player.position.x, 3);
		Assert.True(sprite.localScale.x < 0);
		Program.Play("right 0.5");
		Assert.True(sprite.localScale.x > 0);
	}

	[Fact]
	public void JumpOnlyFromTheGroundAlwaysAsHigh () {
		Level(1);
		var body = Player.GetComponent<Rigidbody2D>();
		// Starting from -3 still ends at 8, which is jumpforce 400 times the stub's 0.02 added to
		// zero, so the jump ignores the earlier fall.
		body.velocity = new Vector2(0, -3);
		Program.Play("space");
		Assert.Equal(8, body.velocity.y, 3);
		Assert.Contains("sound JumpSound", output.ToString());
		Program.Play("wait 0.5");
		// After 30 frames at vy 8 with no gravity, the player sits near y 4, far from the ground,
		// so this Space press must leave vy at 2.
		body.velocity = new Vector2(0, 2);
		Program.Play("space");
		Assert.Equal(2, body.velocity.y);
	}

	[Fact]
	public void OnlyThePlayerCollectsCakes () {
		Level(1);
		// Putting Cookie on RumBall makes two pickups touch; the score staying 0 shows that a
		// pickup touching a pickup scores nothing.
		GameObject.Find("Cookie").transform.position = GameObject.Find("RumBall").transform.position;
		Application.Frame();
		Assert.Equal(0, Score);
		Program.Play("right 2");
		Assert.Equal(1800, Score);
		// WeddingCake at x 10 is collected on the run right and is gone from the scene.
		Assert.Null(GameObject.Find("WeddingCake"));
		Assert.Contains("sound CakeSound", output.ToString());
	}

	[Fact]
	public void RabbitPowerRaisesTheJumpForceForTenSeconds () {
		Level(1);
		var player = Player.GetComponent<PlayerScript>();
		MoveTo("Ninus");
		Assert.Equal(600, player.jumpforce);
		Assert.Contains("sound LevelCompleteSound", output.ToString());
		Program.Play("wait 8");
		// Stepping onto Cookie ends the touch with Ninus, so moving back counts as a new enter and
		// restarts the ten seconds.
		MoveTo("Cookie");
		MoveTo("Ninus");
		Program.Play("wait 8");
		Assert.Equal(600, player.jumpforce);
		// 8 plus 2.1 seconds after the second pickup passes ten seconds, so the force is back at
		// 400.
		Program.Play("wait 2.1");
		Assert.Equal(400, player.jumpforce);
	}

	[Fact]
	public void GoalShowsTheImageAndLoadsTheNextLevelThreeSecondsLater () {
		Level(1);
		MoveTo("Goal");
		Assert.Equal(1000, Score);
		Assert.Contains("sound LevelCompleteSound", output.ToString());
		// At 2.9 s the level is still 1, and the next 0.2 s crosses the three seconds.
		Program.Play("wait 2.9");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(GameObject.Find("LevelComplete").GetComponent<SpriteRenderer>().enabled);
		Program.Play("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1000, Score);
	}

	[Fact]
	public void HUDDrawsTheScoreSavedBefore () {
		PlayerPrefs.SetInt("PlayerScore", 300);
		Level(2);
		Assert.Equal("<size=40>SCORE: 300</size>", GUI.label);
		MoveTo("Cookie");
		// Cookie adds 100 to the 300 saved before the level loaded.
		Assert.Equal("<size=40>SCORE: 400</size>", GUI.label);
	}

	[Fact]
	public void CameraEasesTowardThePlayer () {
		Level(1);
		Player.position = new Vector3(3, 1, 0);
		Application.Frame();
		Assert.Equal(new Vector3(0.1f, 3, -4.5f), GameObject.Find("Main Camera").transform.position);
	}
}
