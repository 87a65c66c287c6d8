// Does the engine's part for a small track; reads lines "wait <seconds>" or "<contact message> <object>".
using System;
using UnityEngine;

class Track {
	/// <summary>
	/// Creates a named scene object at distance z along the track, with a Collider so that a
	/// contact line can find it by name; its tag stays null unless one is given.
	/// </summary>
	static GameObject Add (string name, float z = 0, string tag = null)
	{
		var obj = new GameObject (name) { tag = tag };
		obj.transform.position = new Vector3 (0, 0, z);
		obj.AddComponent<Collider> ();
		return obj;
	}

	static void Main ()
	{
		var game = new GameObject ("Game");
		// AddComponent runs each Awake at once, so the Static fields of the UI, sound and game
		// controllers are set before the car's PlayerController is added.
		var ui = game.AddComponent<Ace_IngameUiControl> ();
		(ui.coinsMenuTxt = game.AddComponent<UnityEngine.UI.Text> ()).text = "0";
		(ui.gameOverMenu = new GameObject ("GameOverMenu")).SetActive (false);
		(ui.gameFinishMenu = new GameObject ("GameFinishMenu")).SetActive (false);
		var sound = game.AddComponent<SoundController> ();
		sound.source = sound.nitrousSound = game.AddComponent<AudioSource> ();
		sound.clips = new[] { new AudioClip { name = "CheckPoint" } };
		// Only the start and the first two checkpoints go into the array; CheckPoint3 exists only
		// as a collidable object.
		game.AddComponent<GameController> ().checkPoints = new[] { Add ("StartingLocation", 0).transform, Add ("CheckPoint1", 50).transform, Add ("CheckPoint2", 100).transform };
		Add ("CheckPoint3", 140);
		Add ("Bounds");
		Add ("Water", 0, "failPoint");
		Add ("Container");
		Add ("LevelFinish");
		Add ("Coin1", 25, "coin").AddComponent<spin> ().RotationSpeed = 90;
		var coin = Add ("Coin2", 75, "coin");
		coin.AddComponent<spin> ().RotationSpeed = 90;
		var windmill = Add ("Windmill", 2);
		windmill.AddComponent<ObjectRotate> ();
		var car = new GameObject ("Car");
		var player = car.AddComponent<PlayerController> ();
		car.AddComponent<Rigidbody> ();
		player.source = sound.source;
		player.coins_sound = new AudioClip { name = "Coin" };
		player.coins_p = new GameObject ("Sparks");

		// Each simulated frame lasts 0.02 s, which gives 50 frames per second: "wait 1.5" rounds
		// 1.5 × 50 to 75 passes, and each pass calls Update on every enabled component of every
		// scene object.
		Time.deltaTime = .02f;
		int frame = 0;
		for (string line; (line = Console.ReadLine ()) != null;) {
			var words = line.Split (' ');
			if (words[0] == "wait")
				for (int n = (int) Math.Round (float.Parse (words[1]) * 50); n-- > 0;) {
					// The level clock comes from the running frame count, so after 75 frames it
					// reads 1.5 s.
					Time.timeSinceLevelLoad = ++frame / 50f;
					foreach (var obj in GameObject.scene)
						foreach (var component in obj.components)
							if (component.enabled)
								component.Call ("Update");
				}
			else {
				// The contact goes to the first scene object with that name; an unknown name or a
				// disabled collider leaves the line with no effect, and OnTriggerEnter receives
				// the Collider itself while any other message gets it wrapped in a Collision.
				var collider = GameObject.scene.Find (obj => obj.name == words[1])?.transform.GetComponent<Collider> ();
				if (collider != null && collider.enabled)
					player.Call (words[0], words[0] == "OnTriggerEnter" ? collider : new Collision { collider = collider });
			}
			// A status line follows every input line; angles print with at most one decimal.
			Console.WriteLine ($"coins {ui.coinsMenuTxt.text} checkpoints {PlayerController.checkPointCount} chances {ui.chancesCount} score {ui.ingamescore} car at {car.transform.position.z:0.#} coin turned {coin.transform.rotation.eulerAngles.y:0.#} windmill turned {windmill.transform.rotation.eulerAngles.z:0.#}"
				+ (ui.gameOverMenu.activeSelf ? ", game over" : "") + (ui.gameFinishMenu.activeSelf ? ", finished" : ""));
		}
	}
}
