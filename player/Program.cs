// The player: plays Unity's part for the scripts in src/. It builds the four scenes in code, wired as
// Unity's inspector would, runs frames of 1/60 s and takes typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Fixed step handed to every Engine.Frame call; wait turns seconds into a rounded count of
	/// these steps.
	/// </summary>
	const float frame = 1 / 60.0f;
	static AudioMixer fxMixer;
	static AudioMixer musicMixer;
	static AudioMixerGroup fxGroup;
	static AudioClip deathClip;
	static Transform obstacle;

	public static void Main() {
		Begin();
		// Engine.quit is tested before each read, so once a command quits, the lines after it are
		// never run.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null; ) {
			Command(line);
		}
	}

	// Starts the game afresh: the shared assets, the scenes in build order, then scene 0 and one frame.
	public static void Begin() {
		// float.TryParse and ToString follow the current culture; the invariant culture keeps '.'
		// as the decimal point in both input and output.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		fxMixer = new AudioMixer { name = "fxMixer" };
		musicMixer = new AudioMixer { name = "musicMixer" };
		fxGroup = new AudioMixerGroup { name = "fx" };
		deathClip = new AudioClip("death", 1.0f);
		obstacle = MakeObstacle();
		// AddScene order is build order: start, registered first, is the scene that Load(0) opens.
		Engine.AddScene("start", BuildStart);
		Engine.AddScene("FlappyMask", BuildFlappyMask);
		Engine.AddScene("instruction_scene", BuildBackOnly);
		Engine.AddScene("Credits", BuildBackOnly);
		Engine.Load(0);
		Engine.Frame(frame);
		Print();
	}

	public static void Command(string line) {
		// A button is looked up only for exactly two words beginning with click, a slider only for
		// exactly three beginning with slide.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Button button = words.Length == 2 && words[0] == "click" ? Find<Button>(words[1]) : null;
		Slider slider = words.Length == 3 && words[0] == "slide" ? Find<Slider>(words[1]) : null;
		if (button != null) {
			// Listeners run directly, then one frame, so a scene load requested by
			// SceneManager.LoadScene, which waits for the frame's end, already shows in the
			// printout.
			button.onClick.Invoke();
			Engine.Frame(frame);
		} else if (slider != null && float.TryParse(words[2], out float value)) {
			slider.value = value;
			Engine.Frame(frame);
		} else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out float seconds)) {
			// The count is rounded: wait 0.2 gives 12 frames, wait 0.02 gives 1, wait 0.005 gives
			// 0; a frame that quits stops the loop.
			for (int i = 0; i < Math.Round(seconds / frame) && !Engine.quit; i++) {
				Engine.Frame(frame);
			}
		} else {
			// Unknown input returns before Print, so no frame passes and only this line is
			// written.
			Console.WriteLine("no such command, button or slider: " + line);
			return;
		}
		if (!Engine.quit) {
			Print();
		}
	}

	/// <summary>
	/// Takes the first active object of that name that has a T; none gives null, which Command
	/// reports as unknown.
	/// </summary>
	static T Find<T>(string name) where T : Component {
		return Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	// The scene's name and time, then each active object that shows on the screen or collides.
	static void Print() {
		Console.WriteLine(Engine.sceneName + " " + Time.time.ToString("0.00"));
		// Script-only holders such as Load_prefs never print, nor does anything inactive, so the
		// menu's sliders appear only while the panel shows.
		foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy)) {
			Text text = o.GetComponent<Text>();
			Slider slider = o.GetComponent<Slider>();
			if (text == null && slider == null && o.GetComponent<Button>() == null && o.GetComponent<SpriteRenderer>() == null && o.GetComponent<Collider2D>() == null) {
				continue;
			}
			Vector3 p = o.transform.position;
			float angle = o.transform.eulerAngles.z;
			// x and y have one decimal, e.g. "  Start 0.0 1.0"; the angle shows only when nonzero
			// and the slider value only for sliders.
			Console.WriteLine("  " + o.name + " " + p.x.ToString("0.0") + " " + p.y.ToString("0.0")
				+ (angle != 0 ? " angle " + angle.ToString("0.0") : "")
				+ (text != null ? " \"" + text.text + "\"" : "") + (slider != null ? " value " + slider.value : ""));
		}
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged") {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.parent = parent?.transform;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject MakeButton(string name, float x, float y, GameObject parent = null) {
		GameObject o = Make(name, x, y, parent);
		o.AddComponent<Button>();
		return o;
	}

	static GameObject MakeLabel(string name, float x, float y, string tag, string text) {
		GameObject o = Make(name, x, y, null, tag);
		o.AddComponent<Text>().text = text;
		return o;
	}

	static Slider MakeSlider(string name, float y, GameObject panel, Action changed) {
		Slider slider = Make(name, 0, y, panel).AddComponent<Slider>();
		slider.onValueChanged.AddListener(changed);
		return slider;
	}

	/// <summary>
	/// Each call adds another Collider2D, so one object can carry several boxes; size is the full
	/// width and height.
	/// </summary>
	static void MakeBox(GameObject o, float y, float width, float height) {
		Collider2D box = o.AddComponent<Collider2D>();
		box.offset = new Vector3(0, y, 0);
		box.size = new Vector3(width, height, 0);
	}

	static void MakeLoadPrefs() {
		Load_prefs prefs = Make("Load_prefs", 0, 0).AddComponent<Load_prefs>();
		prefs.fxMixer = fxMixer;
		prefs.musicMixer = musicMixer;
	}

	// An asset: two pipes above and below a gap 3 high, and the Gap that scores.
	static Transform MakeObstacle() {
		GameObject prefab = Make("Obstacle", 0, 0);
		prefab.AddComponent<scrollObject>().deathSound = deathClip;
		prefab.AddComponent<blocking>();
		// The two pipes, 10 high with centres at ±6.5, span 1.5 to 11.5 and -1.5 to -11.5, leaving
		// the gap from -1.5 to 1.5 that the Gap box fills.
		MakeBox(prefab, 6.5f, 1, 10);
		MakeBox(prefab, -6.5f, 1, 10);
		GameObject gap = Make("Gap", 0, 0, prefab);
		MakeBox(gap, 0, 1, 3);
		gap.AddComponent<pointScript>();
		return prefab.transform;
	}

	static void BuildStart() {
		MakeButton("Start", 0, 1).AddComponent<StartButton>();
		MakeButton("FirstPlay", 0, 0).AddComponent<FirstPlayScript>();
		MakeButton("Instructions", 0, -1).AddComponent<instructionsScript>();
		MakeButton("Exit", 0, -2).AddComponent<exitScript>();
		MakeLabel("Score", 0, 4, "pointText", "0");
		MakeLabel("HighScore", 0, 3, "highScoreText", "0");
		GameObject board = Make("ScoreBoard", 0, 3);
		board.AddComponent<AudioSource>();
		scoreLoader loader = board.AddComponent<scoreLoader>();
		// Tests expect sounds played through this group to end in its name, as in "sound welcome
		// fx".
		loader.fxMixer = fxGroup;
		loader.startAudio.Add(new AudioClip("welcome", 2.0f));
		loader.randomAudio.Add(new AudioClip("jingle1", 1.0f));
		loader.randomAudio.Add(new AudioClip("jingle2", 1.0f));
		GameObject rays = Make("Rays", 0, 0);
		rays.AddComponent<SpriteRenderer>();
		rays.AddComponent<RayScript>();
		MakeLoadPrefs();
		AudioSource sounds = Make("MenuSounds", 0, 0).AddComponent<AudioSource>();
		AudioClip open = new AudioClip("open", 0.5f);
		AudioClip close = new AudioClip("close", 0.5f);

		GameObject panel = Make("Menu", 0, 0);
		Menu menu = panel.AddComponent<Menu>();
		menu.volumeSlider = MakeSlider("FxVolume", 1, panel, menu.fxChanged);
		menu.musicSlider = MakeSlider("MusicVolume", 0, panel, menu.musicChanged);
		menu.backButton = MakeButton("MenuBack", 0, -1, panel).GetComponent<Button>();
		menu.creditsButton = MakeButton("Credits", 0, -2, panel).GetComponent<Button>();
		menu.exitButton = MakeButton("MenuExit", 0, -3, panel).GetComponent<Button>();
		menu.auSource = sounds;
		menu.fxMixer = fxMixer;
		menu.musicMixer = musicMixer;
		menu.openClip = open;
		menu.closeClip = close;
		menu.exitClip = new AudioClip("exit", 0.5f);
		menu.testClip = new AudioClip("test", 0.5f);
		// Hidden only after its children exist, so they are inactive in hierarchy: they neither
		// print nor answer click or slide until Options shows the panel.
		panel.SetActive(false);

		GameObject options = MakeButton("Options", 3, -2);
		Menu_button toggle = options.AddComponent<Menu_button>();
		toggle.Menu = panel;
		toggle.auSource = sounds;
		toggle.openSound = open;
		toggle.closeSound = close;
		options.GetComponent<Button>().onClick.AddListener(toggle.ActivateMenu);
	}

	static void BuildBackOnly() {
		MakeButton("Back", 0, -3).AddComponent<back_Script>();
	}

	static void BuildFlappyMask() {
		GameObject player = Make("hero", -3, 1, null, "Player");
		player.AddComponent<Rigidbody2D>();
		MakeBox(player, 0, 0.8f, 0.8f);
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<AudioSource>().clip = new AudioClip("flap", 0.2f);
		hero flyer = player.AddComponent<hero>();
		// One tap is expected to add 6 to the vertical speed, which is 300 through AddForce's 0.02
		// s step.
		flyer.upSpeed = 300.0f;
		flyer.deathSound = deathClip;
		flyer.fxMixer = fxGroup;
		MakeButton("Tap", 0, -6).AddComponent<ClickScript>().heroScript = flyer;

		GameObject score = MakeLabel("Score", 0, 4, "pointText", "0");
		score.AddComponent<AudioSource>().clip = new AudioClip("point", 0.3f);
		pointSoundScript cheers = score.AddComponent<pointSoundScript>();
		cheers.randomAudio.Add(new AudioClip("cheer1", 1.0f));
		cheers.randomAudio.Add(new AudioClip("cheer2", 1.0f));

		// The ground's top edge is at -5, so the hero's 0.8 box meets it once its centre is below
		// -4.6.
		MakeBox(Make("ground", 0, -6, null, "ground"), 0, 40, 2);
		// Spans x -12.5 to -11.5, so an obstacle's 1-wide boxes overlap it once the obstacle's x
		// drops below -11.
		MakeBox(Make("despawn", -12, 0, null, "despawn"), 0, 1, 20);
		Make("Spawner", 12, 0).AddComponent<spawnScript>().obstaclePrefab.Add(obstacle);
		GameObject background = Make("Background", 0, 0);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<bgScroll>().scrollSpeed = GameSettings.bGSpeed;

		randomPlay voice = Make("Voice", 0, 0).AddComponent<randomPlay>();
		voice.fxMixer = fxGroup;
		voice.startAudio.Add(new AudioClip("hello", 1.0f));
		voice.randomAudio.Add(new AudioClip("taunt1", 1.0f));
		voice.randomAudio.Add(new AudioClip("taunt2", 1.0f));
		Make("GameSettings", 0, 0).AddComponent<GameSettings>();
		MakeLoadPrefs();
	}
}
