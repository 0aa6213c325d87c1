/*
 * Freezes scaled time at start, then reveals the mission one more letter per frame unless
 * isMissionTyping is set.
 */
using UnityEngine;

public class Missions : MonoBehaviour {
	public TextMesh missionText;
	public string mission;
	public bool isMissionTyping;
	int letters;

	void Start () {
		Time.timeScale = 0;
	}

	void Update () {
		if (!isMissionTyping && letters < mission.Length)
			missionText.text = mission.Substring(0, ++letters);
	}
}
