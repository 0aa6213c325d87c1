/*
 * Drives the game components under xUnit, advancing time with Engine.Frame and feeding clicks, key
 * presses and touches. Console output goes to a StringWriter, so Debug.Log lines are asserted
 * through Log, and Shown turns each named object's activity into 1 or 0. Menu and Level clear
 * objects and coroutines, but statics such as Time.timeScale, Application.platform and
 * mainmenu.isBack carry over.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	readonly StringWriter log = new();
	string Log => log.ToString();
	static string Shown(params string[] names) => string.Concat(names.Select(n => GameObject.Find(n) == null ? 0 : 1));
	static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
	static string Target(GameObject player) => player.GetComponent<targetDetection>().target.text;

	public GameTests() => Console.SetOut(log);

	[Fact]
	public void MenuAdsAndButtons() {
		Scenes.Menu();
		Engine.Frame(0);
		// Buttons sit at even x from 2 with y 0, so (1, 1, 0) hits none and nothing follows the ad
		// calls.
		Engine.Click(new Vector3(1, 1, 0));
		Assert.EndsWith("TopLeft\nAds: load game-end\nAds: load exit\nAds: show banner\n", Log);
		foreach (var b in new[] { "moreapps", "feedback", "exit" }) Scenes.Click(b);
		Assert.Matches("button\nmoreapps\nOpened https://play.+\n.+\nfeedback\nOpened mailto:", Log);
		Assert.Equal("10000", Shown("pause dialog", "map", "joystick", "time", "pause"));
		Scenes.Click("play");
		Assert.Equal((true, 1), (mainmenu.isBack, Application.loadedLevel));
		// isBack is static and outlives LoadLevel, so the reopened menu ends by showing the
		// game-end ad.
		Scenes.Menu();
		Engine.Frame(0);
		Assert.EndsWith("banner\nAds: show game-end\n", Log);
	}

	[Fact]
	public void BackKeyOnAndroid() {
		Scenes.Menu();
		Engine.Press(KeyCode.Escape);
		Assert.Equal("0", Shown("dialogexit"));
		Application.platform = RuntimePlatform.Android;
		Engine.Press(KeyCode.Escape);
		Engine.Press(KeyCode.Escape);
		// Two parts means show exit was logged once over both presses.
		Assert.Equal(2, Log.Split("show exit").Length);
		Assert.Equal("1000", Shown("dialogexit", "feedback", "play", "moreapps"));
		Scenes.Click("no");
		Assert.Equal("0111", Shown("dialogexit", "feedback", "play", "moreapps"));
		Scenes.Click("yes");
		Assert.EndsWith("Quit\n", Log);
	}

	[Fact]
	public void BriefingSkipAndTimer() {
		Scenes.Level(3);
		Engine.Frame(0);
		Engine.Frame(0);
		// Missions adds a letter per Update, and Update still runs at time scale 0, so two frames
		// show Fl.
		Assert.Equal(("Fl", 0f), (Text("mission statement"), Time.timeScale));
		Scenes.Click("Skip");
		Assert.Equal((false, 1f), (GameObject.Find("ui camera").GetComponent<Missions>().enabled, Time.timeScale));
		Assert.Equal("01111", Shown("mission statement", "target", "pause", "attack", "joystick"));
		Engine.Frame(59.5f);
		// 60 minus 59.5 leaves about half a second, which the text truncates to 0; game over waits
		// for the next second.
		Assert.Equal(("0", "0"), (Text("time"), Shown("game over")));
		Engine.Frame(1);
		Assert.Equal("1", Shown("game over"));
	}

	[Theory]
	[InlineData(3, 5)]
	[InlineData(4, 4)]
	public void LastLoopWinsTheLevel(int level, int loops) {
		var player = Scenes.Level(level);
		Engine.Frame(0);
		Scenes.Click("Skip");
		Assert.Equal("0/" + loops, Target(player));
		var loop = GameObject.Find("loop1");
		// loop1 is touched twice, yet the count stops at loops minus 1, so a repeat does not
		// count.
		Scenes.Touch(player, "loop1");
		for (int i = 1; i < loops; i++) Scenes.Touch(player, "loop" + i);
		Engine.Frame(.6f);
		Assert.Equal((loops - 1 + "/" + loops, true), (Target(player), loop.activeSelf));
		Engine.Frame(.2f);
		Assert.Equal((false, "0"), (loop.activeSelf, Shown("success")));
		Scenes.Touch(player, "loop" + loops);
		// On the last loop, level 4 keeps the HUD shown while level 3 hides it.
		Assert.Equal((loops + "/" + loops, level == 4 ? "11111" : "00000"), (Target(player), Shown("joystick", "attack", "target", "pause", "time")));
		Engine.Frame(.3f);
		Assert.Equal("0", Shown("success"));
		Engine.Frame(.2f);
		Assert.Equal("1", Shown("success"));
	}

	[Fact]
	public void ChaseCatchAndMinimap() {
		var player = Scenes.Level(2).transform;
		var police = GameObject.Find("police").transform;
		var chaser = new GameObject("chaser").AddComponent<movement>();
		(chaser.Target, chaser.transform.position) = (player, new Vector3(0, 0, 6));
		Engine.Frame(0);
		Assert.Equal((new Vector3(10, 0, 10), null), (police.position, Target(player.gameObject)));
		Scenes.Click("Skip");
		Engine.Frame(1);
		// The skip frame has zero deltaTime because Missions.Start set the time scale to 0, so
		// only Frame(1) moves the chaser from z 6 to 3. A y of 1 matches LookAt toward -z: yaw
		// atan2(0, -3)/2 = π/2, so y = sin(π/2) = 1.
		Assert.Equal((new Vector3(0, 0, 3), 1), (chaser.transform.position, chaser.transform.rotation.y));
		// 10 - 3/√2 ≈ 7.879: the police moved 3 units along the diagonal from (10, 0, 10) toward
		// the player at the origin.
		Assert.Equal(7.879f, police.position.x, 3);
		Scenes.Touch(player.gameObject, "Skip");
		Engine.Frame(5);
		Assert.Equal((player.position, player.position), (police.position, chaser.transform.position));
		Scenes.Touch(player.gameObject, "police");
		Assert.DoesNotContain("Death", Log);
		Engine.Frame(.1f);
		Assert.EndsWith("player plays animation Death\n", Log);
		Engine.Frame(.8f);
		Assert.Equal("0", Shown("game over"));
		Engine.Frame(.3f);
		Assert.Equal("1", Shown("game over"));
		(player.position, player.rotation) = (new Vector3(1, 2, 3), new Quaternion { y = 1 });
		Engine.Frame(0);
		var dot = GameObject.Find("map dot").transform;
		Assert.Equal((new Vector3(1, 50, 3), player.rotation), (dot.position, dot.rotation));
	}
}
