/*
 * Builds the menu and level scenes in code. Each builder first calls Application.LoadLevel, which
 * empties the object list, then creates named objects and fills the game components' fields after
 * AddComponent has already sent their Awake. Click and Touch find objects by name among active
 * ones only, so a Hidden object can be used only once the game activates it.
 */
using UnityEngine;

// Builds what the scene files would hold. Cameras stand at the origin.
public static class Scenes {
	/// <summary>
	/// With cameras at the origin, the object's position passed as screen point is also where the
	/// click ray starts.
	/// </summary>
	public static void Click(string name) => Engine.Click(GameObject.Find(name).transform.position);
	public static void Touch(GameObject player, string name) => Engine.Touch(player, GameObject.Find(name).GetComponent<Collider>());

	/// <summary>
	/// Shared by all buttons and never reset. Each Button adds 2 first, so a first Menu puts play,
	/// moreapps, feedback, exit, yes and no at x 2 to 12, two units apart so each half-unit hit box
	/// holds one button.
	/// </summary>
	static float x;

	static GameObject Button(string name) {
		var g = new GameObject(name);
		g.transform.position = new Vector3(x += 2, 0, 5);
		g.AddComponent<Collider>();
		return g;
	}

	static GameObject Hidden(string name) {
		var g = new GameObject(name);
		g.SetActive(false);
		return g;
	}

	public static mainmenu Menu() {
		Application.LoadLevel(0);
		var cam = new GameObject("menu camera");
		// Sharing this object lets mainmenu's camera and audio accessors find these.
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		var m = cam.AddComponent<mainmenu>();
		(m.btnsound, m.play, m.moreapps, m.fb) = (new AudioClip { name = "button" }, Button("play"), Button("moreapps"), Button("feedback"));
		(m.dialogexit, m.pauseDialog) = (Hidden("dialogexit"), Hidden("pause dialog"));
		(m.map, m.joyStick, m.time, m.pause) = (new GameObject("map"), new GameObject("joystick"), new GameObject("time"), new GameObject("pause"));
		Button("exit");
		Button("yes");
		Button("no");
		return m;
	}

	public static GameObject Level(int level) {
		Application.LoadLevel(level);
		// TimeController finds GameDialogs through this tag.
		var ui = new GameObject("ui camera") { tag = "uicamera" };
		var dialogs = ui.AddComponent<GameDialogs>();
		(dialogs.gameOver, dialogs.success) = (Hidden("game over"), Hidden("success"));
		var hd = new GameObject("hd camera");
		var s = hd.AddComponent<skip>();
		s.hdCamera = hd.AddComponent<Camera>();
		(s.mission_statement, s.time, s.target, s.pause, s.attack, s.joyStick) =
			(new GameObject("mission statement"), Hidden("time"), Hidden("target"), Hidden("pause"), Hidden("attack"), Hidden("joystick"));
		var missions = ui.AddComponent<Missions>();
		(missions.missionText, missions.mission) = (s.mission_statement.AddComponent<TextMesh>(), "Fly through the loops.");
		var timer = new GameObject("main camera") { tag = "MainCamera" }.AddComponent<TimeController>();
		(timer.timeText, timer.seconds, timer.enabled) = (s.time.AddComponent<TextMesh>(), 60, false);
		Button("Skip");
		var player = new GameObject("player");
		player.AddComponent<Animation>();
		var t = player.AddComponent<targetDetection>();
		(t.target, t.time, t.targets, t.pause, t.attack, t.joyStick) = (s.target.AddComponent<TextMesh>(), s.time, s.target, s.pause, s.attack, s.joyStick);
		// Every level gets these five triggers at the origin, which Touch delivers as
		// OnTriggerEnter.
		for (int i = 1; i <= 5; i++)
			new GameObject("loop" + i) { tag = "loop" }.AddComponent<MeshCollider>().isTrigger = true;
		// A plain collider, so touching the police arrives as OnControllerColliderHit.
		s.police = new GameObject("police") { tag = "Target" };
		s.police.AddComponent<Collider>();
		s.police.AddComponent<movemwnt>().Target = player.transform;
		var dot = new GameObject("map dot").AddComponent<mapDotFollow>();
		(dot.target, dot.transform.position) = (player.transform, new Vector3(0, 50, 0));
		return player;
	}
}
