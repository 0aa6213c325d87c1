/*
 * Counts seconds down by scaled frame time, showing whole seconds; at zero it stops itself and
 * shows game over.
 */
using UnityEngine;

public class TimeController : MonoBehaviour {
	public TextMesh timeText;
	public float seconds;

	void Update () {
		seconds -= Time.deltaTime;
		if (seconds <= 0) {
			seconds = 0;
			enabled = false;
			GameObject.FindWithTag("uicamera").GetComponent<GameDialogs>().Dia_GameOver();
		}
		timeText.text = ((int)seconds).ToString();
	}
}
