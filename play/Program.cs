// Does Unity's part: builds the scenes and feeds typed commands to the engine stand-in as input.
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		Begin();
		// Reads one command per line until end of input, runs it, then prints the state after it;
		// on the start scene there is no Player, so only the level is printed.
		for (string line; (line = Console.ReadLine()) != null; ) {
			Play(line);
			var p = GameObject.Find("Player");
			if (p == null) { Console.WriteLine("level " + Application.loadedLevel); continue; }
			Console.WriteLine($"level {Application.loadedLevel} player {p.transform.position} vy {p.GetComponent<Rigidbody2D>().velocity.y} jump {p.GetComponent<PlayerScript>().jumpforce}"
				+ $" facing {(GameObject.Find("PlayerSprite").transform.localScale.x > 0 ? "right" : "left")} camera {GameObject.Find("Main Camera").transform.position} complete {GameObject.Find("LevelComplete").GetComponent<SpriteRenderer>().enabled}");
		}
	}

	/// <summary>
	/// Must run before Play: it empties the scene, sets level 0 and hands Build to the engine,
	/// which calls it after any LoadLevel at the end of a frame.
	/// </summary>
	public static void Begin () {
		GameObject.scene.Clear();
		Application.loadedLevel = 0;
		Application.build = Build;
		Build(0);
	}

	// "right S", "left S" and "wait S" hold that key (or none) for S seconds at 60 frames a second; "space" presses Space for a frame.
	public static void Play (string command) {
		var words = command.Split(' ');
		// Any first word other than right or left gives axis 0, so "wait" and "space" also release
		// the arrow keys.
		Input.axis = words[0] == "right" ? 1 : words[0] == "left" ? -1 : 0;
		Input.space = words[0] == "space";
		// Frame count is seconds times 60, rounded: "right 1" gives 60 frames and "wait 0.1" gives
		// 6; with no second word it runs one frame.
		for (int i = words.Length > 1 ? (int)Math.Round(float.Parse(words[1]) * 60) : 1; i > 0; i--) {
			Application.Frame();
			// Clearing Space after the first frame makes it a single press rather than a held key.
			Input.space = false;
		}
	}

	static void Build (int level) {
		if (level == 0) {
			new GameObject("Start").AddComponent<StartSceneScript>();
			return;
		}
		var camera = new GameObject("Main Camera");
		camera.AddComponent<HUDscript>().Myskin = new Font { name = "Font" };
		camera.AddComponent<MainCameraScript>();
		var player = new GameObject("Player") { tag = "Player" };
		var script = player.AddComponent<PlayerScript>();
		// The ground check point is the player's own position, so the player counts as grounded
		// while its centre is within the check radius of the ground.
		script.GroundCheck = player.transform;
		// 1 << 8 is 256, which selects layer 8, the layer given to Ground below.
		script.WhatIsGround = new LayerMask { value = 1 << 8 };
		script.JumpSound = new AudioClip { name = "JumpSound" };
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>();
		new GameObject("PlayerSprite").AddComponent<PlayerSpriteScript>().transform.localScale = new Vector3(2.168756f, 0.5546741f, 1f);
		var ground = new GameObject("Ground") { layer = 8 };
		ground.transform.position = new Vector3(0, -0.5f, 0);
		// A 1000 by 1 box centred at y -0.5 has its top at y 0, where the player starts.
		ground.AddComponent<Collider2D>().size = new Vector2(1000, 1);
		var complete = new GameObject("LevelComplete");
		complete.AddComponent<SpriteRenderer>();
		complete.AddComponent<ShowLevelCompleteScript>();
		var tags = new[] { "Cookie", "RumBall", "CupCake", "LayerCake", "WeddingCake", "Ninus", "Goal" };
		for (int i = 0; i < tags.Length; i++) {
			var pickup = new GameObject(tags[i]) { tag = tags[i] };
			// Pickups sit at x 2, 4, ... 14, so Cookie is at 2, WeddingCake at 10, Ninus at 12 and
			// Goal at 14.
			pickup.transform.position = new Vector3(2 * i + 2, 0, 0);
			pickup.AddComponent<Collider2D>();
			var s = pickup.AddComponent<PickUpScript>();
			s.CakeSound = new AudioClip { name = "CakeSound" };
			s.LevelCompleteSound = new AudioClip { name = "LevelCompleteSound" };
			// Pickups on level 1 are given 2 as their LoadLevel, and those on any other level are
			// given 0.
			s.LoadLevel = level == 1 ? 2 : 0;
		}
	}
}
