// Example host doing the engine's part: it lays out the two scenes in code, sends the scripts
// their messages and runs a frame for each typed line.
using UnityEngine;

public static class Host {
	public static string scene;

	static void Main() {
		Load("Start");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			Frame(line);
			Console.WriteLine(scene + ": " + string.Join(" | ", GameObject.scene.Select(o => o.GetComponent<GUIText>()?.text).OfType<string>()));
		}
	}

	// Lays out the scene on a 1080x1920 screen, then sends Awake to every script, then Start.
	public static void Load(string name) {
		scene = name;
		Application.levelToLoad = null;
		GameObject.scene.Clear();
		Screen.width = 1080;
		Screen.height = 1920;
		Camera.main = new GameObject("Camera").AddComponent<Camera>();
		Camera.main.orthographicSize = 5;
		Camera.main.transform.position = new Vector3(0, 0, -10);
		// 432x768 pixels at 100 a unit.
		var background = new GameObject("Background");
		background.AddComponent<SpriteRenderer>().sprite = new Sprite { bounds = new Bounds { size = new Vector3(4.32f, 7.68f, 0) } };
		if (name == "Start") {
			var start = new GameObject("Start");
			start.AddComponent<AudioSource>();
			var controller = start.AddComponent<StartController>();
			controller.background = background;
			controller.play = Box("Play", 0, -2, 2, 1);
		} else {
			var ball = Box("Ball", 0, 2, 1, 1);
			ball.AddComponent<Rigidbody2D>();
			ball.AddComponent<AudioSource>();
			var script = ball.AddComponent<SoccerBallScript>();
			script.background = background;
			script.scoretext = new GameObject("Score").AddComponent<GUIText>();
			script.scoretext.text = "0";
			script.highscoretext = new GameObject("HighScore").AddComponent<GUIText>();
			var floor = Box("Floor", 0, -6, 10, 1);
			floor.AddComponent<AudioSource>();
			floor.AddComponent<GameOverController>().gameControllerObject = ball;
			var edges = new GameObject("Edges").AddComponent<ScreenEdges>();
			edges.leftCollider = new GameObject("LeftWall").transform;
			edges.rightCollider = new GameObject("RightWall").transform;
			new GameObject("Ads").AddComponent<AdMobController>();
		}
		Send("Awake");
		Send("Start");
	}

	// An object tagged with its name, with a collider of the given size.
	static GameObject Box(string name, float x, float y, float width, float height) {
		var o = new GameObject(name) { tag = name };
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<Collider2D>().size = new Vector2(width, height);
		return o;
	}

	// One frame of input: "tap X Y", "back", "fall" or nothing. A level asked for loads after it.
	public static void Frame(string line) {
		var word = line.Split(' ');
		Input.touches = word[0] == "tap" ? [new Touch { position = new Vector2(float.Parse(word[1]), float.Parse(word[2])), phase = TouchPhase.Began }] : [];
		Input.keyDown = word[0] == "back" ? KeyCode.Escape : null;
		if (word[0] == "fall")
			GameObject.Find("Floor")?.SendMessage("OnTriggerEnter2D", GameObject.Find("Ball").GetComponent<Collider2D>());
		Send("Update");
		Send("LateUpdate");
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	static void Send(string message) {
		foreach (var o in GameObject.scene)
			o.SendMessage(message);
	}
}
