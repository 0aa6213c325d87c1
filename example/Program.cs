/*
 * Scripts one headless run: menu clicks, level 3's five loops with the target text logged each
 * time, then level 4, running frames until the police reaches the player.
 */
using UnityEngine;

Scenes.Menu();
Engine.Frame(0);
foreach (var button in new[] { "moreapps", "feedback", "play" })
	Scenes.Click(button);

var player = Skip(3);
for (int i = 1; i <= 5; i++) {
	Scenes.Touch(player, "loop" + i);
	Debug.Log("Target: " + player.GetComponent<targetDetection>().target.text);
	Engine.Frame(1);
}
Dialog();

player = Skip(4);
var police = GameObject.Find("police").transform;
while (!police.position.Equals(player.transform.position)) Engine.Frame(.1f);
Scenes.Touch(player, "police");
Dialog();

GameObject Skip(int level) {
	var player = Scenes.Level(level);
	Engine.Frame(0);
	Scenes.Click("Skip");
	return player;
}

void Dialog() {
	Engine.Frame(.1f);
	Engine.Frame(1);
	// Find skips inactive objects, so this names whichever dialog is shown, success first.
	Debug.Log("Dialog: " + (GameObject.Find("success") ?? GameObject.Find("game over"))?.name);
}
