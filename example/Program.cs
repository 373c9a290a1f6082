// The host's part, which Unity plays in the game: builds the game's scenes in code, runs the frame
// loop, turns typed commands into input and loads the scene that Application.LoadLevel names.
extern alias AssemblyUnityScript;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps one scene in static state: Load builds it from the scenes table and plays its first frame,
/// Command turns each console line into frames, and Frame ends by loading any scene a script asked
/// for.
/// </summary>
static class Program
{
	/// <summary>
	/// Game seconds per frame before timeScale; at timeScale 1, twenty frames make one second of
	/// Time.time.
	/// </summary>
	const float Step = 0.05f;
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
	{
		["MainMenu"] = MainMenu, ["SceneSelection"] = SceneSelection, ["leaderboard"] = Leaderboard
	};
	/// <summary>
	/// Every object made since the last Load, inactive ones too, in creation order, which is the
	/// order Show prints them in.
	/// </summary>
	static readonly List<GameObject> scene = new List<GameObject>();
	/// <summary>
	/// Objects that already got Awake and Start, so an object made inactive gets them on the first
	/// frame it is active.
	/// </summary>
	static readonly HashSet<GameObject> started = new HashSet<GameObject>();
	static string sceneName;
	static Vector3 mouse;
	static bool unityScript;

	static void Main(string[] args)
	{
		unityScript = args.Contains("unityscript");
		for (int n = 1; n <= 6; n++)
		{
			// A copy per pass, since every lambda would otherwise share the loop variable n and
			// build level7.
			int level = n;
			scenes["level" + level] = () => Level(level);
		}
		Load("MainMenu");
		string line;
		// The loop ends at end of input or once a script calls Application.Quit; commands after
		// that are never run.
		while (!Application.quitting && (line = Console.ReadLine()) != null)
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	static void Command(string[] words)
	{
		var target = scene.FirstOrDefault(g => g.active && g.name == words.ElementAtOrDefault(1));
		// Each word after the first becomes a number, or NaN where it isn't one: tap 220 300 gives
		// 220, 300, while press play gives NaN and makes numbers false.
		var n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		bool numbers = !n.Any(float.IsNaN);
		switch (words.FirstOrDefault())
		{
			// OnMouseDown and OnMouseUp go in two frames, each after Awake and Start and before
			// Update.
			case "press" when target != null:
				Frame(() => target.SendMessage("OnMouseDown"));
				Frame(() => target.SendMessage("OnMouseUp"));
				break;
			case "send" when target != null && words.Length == 3:
				Frame(() => target.SendMessage(words[2]));
				break;
			// Tap has one point, so both ends read n[0], n[1]; drag 500 300 300 300 presses at x
			// 500 in one frame and releases at x 300 in the next.
			case "tap" when numbers && n.Length == 2:
			case "drag" when numbers && n.Length == 4:
				mouse = new Vector3(n[0], n[1], 0);
				Frame(down: true);
				mouse = new Vector3(n[n.Length - 2], n[n.Length - 1], 0);
				Frame(up: true);
				break;
			case "key" when words.Length == 2 && words[1] == "Escape":
				Frame(key: KeyCode.Escape);
				break;
			// Plays n[0] frames and prints only the last; wait 0 plays none, and a Quit stops the
			// rest.
			case "wait" when numbers && n.Length == 1:
				for (int i = 1; i <= n[0] && !Application.quitting; i++)
					Frame(show: i >= n[0]);
				break;
			default:
				Console.WriteLine("unknown command, or no such active object: " + string.Join(' ', words));
				break;
		}
	}

	// One frame: Awake and Start on objects active for the first time, the frame's input, Update and
	// OnGUI on the active objects, the coroutines that are due; then the screen and a pending load.
	static void Frame(Action input = null, bool down = false, bool up = false, KeyCode key = KeyCode.None, bool show = true)
	{
		// Every frame sets all input, so a press, release or key lasts exactly that one frame.
		Input.Set(mouse, down, up, key);
		// ToList runs the filter once, marking each fresh object started before any Awake; all
		// Awakes run before any Start.
		var fresh = scene.Where(g => g.active && started.Add(g)).ToList();
		fresh.ForEach(g => g.SendMessage("Awake"));
		fresh.ForEach(g => g.SendMessage("Start"));
		input?.Invoke();
		// All Updates run before any OnGUI, and activity is read per call, so an object hidden
		// earlier in the frame misses the rest.
		foreach (var method in new[] { "Update", "OnGUI" })
			foreach (var g in scene.ToList())
				if (g.active)
					g.SendMessage(method);
		// Due coroutines resume before the clock moves; while timeScale is 0 the clock stands
		// still and coroutines waiting on WaitForSeconds stay where they are.
		Time.Advance(Step);
		if (show)
			Show();
		// Cleared before Load, whose own Frame would otherwise load the same scene again.
		string next = Application.levelToLoad;
		Application.levelToLoad = null;
		if (next != null)
			Load(next);
	}

	static void Show()
	{
		Console.WriteLine("[" + sceneName + "]");
		foreach (var g in scene.Where(g => g.active))
		{
			if (g.GetComponent("GUIText") is GUIText text)
				Console.WriteLine(g.name + ": " + text.text);
			if (g.GetComponent("GUITexture") is GUITexture picture)
				Console.WriteLine(g.name + ": " + picture.texture.name);
		}
	}

	// The old scene's objects go inactive, which stops their coroutines; the new scene plays its first frame.
	static void Load(string name)
	{
		if (!scenes.TryGetValue(name, out var build))
		{
			Console.WriteLine("scene " + name + " is not there");
			return;
		}
		// Deactivating the old objects stops their coroutines and keeps their colliders out of
		// Physics2D.OverlapPoint, whose list still holds them.
		scene.ForEach(g => g.SetActive(false));
		scene.Clear();
		started.Clear();
		sceneName = name;
		build();
		Frame();
	}

	static void MainMenu()
	{
		var play = Button<Play>("play", out var picture);
		play.play = picture;
		play.play_tex = Looks("play");
		play.click = Sound("click");
		play.adPanel = Picture("adPanel", "ad panel").gameObject;
		play.admob = Picture("admob", "admob").gameObject;
		var rate = Button<Rate>("rate", out picture);
		rate.rate = picture;
		rate.rate_tex = Looks("rate");
		rate.click = Sound("click");
		var more = Button<More>("more", out picture);
		more.more = picture;
		more.more_tex = Looks("more");
		more.click = Sound("click");
		var message = Make("message");
		message.AddComponent<CSharp1>().message = "Swipe to choose a level, tap the enemies to shoot them";
		message.AddComponent<MessageOverlay>();
	}

	static void SceneSelection()
	{
		var play = Button<ScenePlay>("play", out var picture);
		play.play = picture;
		play.play_tex = Looks("play");
		play.click = Sound("click");
		// SwipeControl clamps currentValue to 0..6, seven positions.
		play.gameObject.AddComponent<SwipeControl>().maxValue = 6;
	}

	static void Leaderboard()
	{
		var keeper = Make("scores").AddComponent<ScoreKeeper>();
		keeper.ScoreText1 = Text("score1", "0");
		keeper.ScoreText2 = Text("score2", "0");
		keeper.ScoreText3 = Text("score3", "0");
		keeper.ScoreText4 = Text("score4", "0");
		keeper.ScoreText5 = Text("score5", "0");
		var back = Picture("back", "back");
		back.gameObject.AddComponent<GoLeaderboard>().play1 = back;
	}

	// A level; with the UnityScript gun, the UnityScript part's Move1 and JS1 stand in the gun's place.
	static void Level(int num)
	{
		// The Camera constructor sets Camera.main. At 800 by 600 pixels one world unit is 60
		// pixels, so screen 220, 300 maps to world -3, 0.
		Make("camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		var picture = Picture("gun", "gun");
		var gun = picture.gameObject;
		gun.AddComponent<AudioSource>();
		// dynamic lets one set of assignments serve either Move1; each binds at run time by member
		// name.
		dynamic move = unityScript ? gun.AddComponent<AssemblyUnityScript::Move1>() : gun.AddComponent<Move1>();
		if (unityScript)
			gun.AddComponent<AssemblyUnityScript::JS1>();
		move.num = num;
		move.playerGun = picture;
		move.gun = picture.texture;
		move.shootGun = new Texture2D { name = "shootGun" };
		move.reload = new[] { new Texture2D { name = "reload1" }, new Texture2D { name = "reload2" }, new Texture2D { name = "reload3" } };
		move.shootSound = Sound("shoot");
		move.reloadSound = Sound("reload");
		move.animator = gun.AddComponent<Animator>();
		move.scoreText = Text("score", "0");
		move.bulletText = Text("bullets", "15");
		move.highScoreText = Text("highScore", "0");
		move.killsText = Text("kills", "0");
		move.shotsText = Text("shots", "0");
		move.accuracyText = Text("accuracy", "0%");
		var health = Text("health", "100");
		var gameOver = Picture("gameOver", "game over", false);
		gameOver.gameObject.AddComponent<GoLeaderboard>().play1 = gameOver;
		var cursor = Picture("cursor", "cursor").gameObject;
		var button = Picture("pause", "pause");
		var menu = button.gameObject.AddComponent<pause>();
		menu.LogoTexture = button;
		menu.pausemenu = Picture("pausemenu", "pause menu", false).gameObject;
		menu.playmen = Picture("playmen", "play menu").gameObject;
		// Odd levels have three enemies, even ones two; the README gives their screen pixels.
		for (int i = 0; i < 2 + num % 2; i++)
		{
			var e = Make("enemy" + (i + 1));
			e.tag = "Enemy";
			// enemy1 stands at -3, 0, enemy2 at 3, 0 and enemy3 at 0, 2; through the camera those
			// are screen 220, 300, then 580, 300 and 400, 420.
			e.transform.position = new Vector3(new[] { -3, 3, 0 }[i], new[] { 0, 0, 2 }[i], 0);
			// A default 1 by 1 collider, so a tap within 30 pixels of an enemy's centre on each
			// axis hits it.
			e.AddComponent<Collider2D>();
			e.AddComponent<Animator>();
			e.AddComponent<AudioSource>();
			var enemy = e.AddComponent<Enemy>();
			enemy.fire = Sound("fire");
			enemy.death = Sound("death");
			enemy.gameOverSound = Sound("game over");
			enemy.gameOver = gameOver;
			enemy.gun = gun;
			enemy.healthText = health;
			enemy.cursor = cursor;
			enemy.pause = button;
			enemy.eneymThreshold = 1;
		}
	}

	static GameObject Make(string name, bool active = true)
	{
		var g = new GameObject(name) { active = active };
		scene.Add(g);
		return g;
	}

	static GUITexture Picture(string name, string texture, bool active = true)
	{
		var picture = Make(name, active).AddComponent<GUITexture>();
		picture.texture = new Texture2D { name = texture };
		return picture;
	}

	static GUIText Text(string name, string text)
	{
		var label = Make(name).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	// A pressable picture with a sound source and the script T.
	static T Button<T>(string name, out GUITexture picture) where T : Component, new()
	{
		picture = Picture(name, name);
		picture.gameObject.AddComponent<AudioSource>();
		return picture.gameObject.AddComponent<T>();
	}

	// A button's normal and pressed textures.
	static Texture2D[] Looks(string name)
	{
		return new[] { new Texture2D { name = name }, new Texture2D { name = name + " pressed" } };
	}

	static AudioClip Sound(string name)
	{
		return new AudioClip { name = name };
	}
}
