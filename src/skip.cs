/*
 * Handles the Skip button on the mission intro. When a click's ray from hdCamera hits a collider
 * named Skip, it restores normal time and stops the Missions component on the uicamera object. It
 * then hides the mission statement, shows the gameplay controls and timer, and enables
 * TimeController on the main camera.
 */
using UnityEngine;

public class skip : MonoBehaviour {

	public GameObject mission_statement;
	public GameObject police;
	public GameObject time;
	public GameObject pause;
	public GameObject target;
	public GameObject attack;
	public GameObject joyStick;

	Ray ray;
	RaycastHit hit;
	public Camera hdCamera;

	void Start () {
		
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			ray = hdCamera.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) {
				if(hit.collider.name == "Skip")
				{
					print("SKIP");
					// This resets time to normal speed, whatever scale was in effect before the
					// skip.
					Time.timeScale = 1.0f;
					GameObject.FindWithTag("uicamera").GetComponent<Missions> ().isMissionTyping=true;
					GameObject.FindWithTag("uicamera").GetComponent<Missions>().enabled=false;
					mission_statement.SetActive(false);

					time.SetActive(true);
					target.SetActive(true);

					pause.SetActive(true);
					attack.SetActive(true);
					joyStick.SetActive(true);

					GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled=true;
				}
			}
		}
	}
}
