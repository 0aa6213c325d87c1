/*
 * Counts the player's passes through triggers tagged loop, with a goal set by the scene index: 5
 * for scenes 3 and 5, 4 for scenes 4, 6 and 7. Each pass disables that loop's mesh collider,
 * updates the count text and hides the loop 0.7 seconds later. Reaching the goal opens the success
 * dialog after 0.4 seconds. Touching a Target-tagged collider plays Death once and shows the game
 * over dialog a second later.
 */
using UnityEngine;
using System.Collections;
public class targetDetection : MonoBehaviour {
	public GameObject squad1, squad2, squad3, max, dec1, dec2, dec3, sp, fin, targets, myself;
	public TextMesh target;
	public GameObject[] cashAnim;
	public GameObject pause, time, attack, joyStick;
	static bool isGameOver;
	int levelOpen;
	public GameObject time_setting;
	int first_level=25;
	int fourth_level=50;
	int seventh_level=75;

	/// <summary>
	/// Statics keep their values across scene loads, so Start resets count and isGameOver each level.
	/// </summary>
	static int count=0;
	void Start () 
	{
		count=0;
		isGameOver=false;
		
		if(Application.loadedLevel==3 || Application.loadedLevel==5)
		{
			target.text="0/5";
		}
		else if(Application.loadedLevel==4 || Application.loadedLevel==6 || Application.loadedLevel==7)
		{
			target.text="0/4";
		}
	}

	void Update () 
	{
	}

	void OnTriggerEnter(Collider col) {

		Debug.Log ("in trigger enter");

		Debug.Log("Problem"+col.collider.tag);
		if(col.collider.tag=="loop")
		{
			// Turning the collider off first keeps the same loop from counting again while it
			// stays visible during the hide delay.
			col.collider.gameObject.GetComponent<MeshCollider>().enabled=false;	

			count++;
			Debug.Log(count);
			if(Application.loadedLevel==3 || Application.loadedLevel==5)
			{
				target.text=count+"/5";
			}
			else if(Application.loadedLevel==4 || Application.loadedLevel==6 || Application.loadedLevel==7)
			{
				target.text=count+"/4";
			}
			
			// hide finds the loop again by name, so it deactivates whichever active object
			// GameObject.Find returns for that name.
			StartCoroutine(hide(col.collider.name));
			
			if(Application.loadedLevel==3 || Application.loadedLevel==5)
			{
				if(count==5)
				{
					// Only the five-loop scenes hide the controls and timer here; the four-loop
					// scenes go straight to the success dialog.
					joyStick.SetActive(false);
					attack.SetActive(false);
					targets.SetActive(false);
					
					pause.SetActive(false);
					time.SetActive(false);
					
					StartCoroutine("success");
				}
			}
			
			if(Application.loadedLevel==4 || Application.loadedLevel==6 || Application.loadedLevel==7)
			{
				if(count==4)
				{
					StartCoroutine("success");
				}
			}
		}	
	}

	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if(hit.collider.tag=="Target" && !isGameOver)
		{
			// The flag is set before the coroutine starts, so more hits during the one-second
			// delay don't start the death sequence again.
			isGameOver=true;
			StartCoroutine("GameOver");
		}
	}

	IEnumerator GameOver()
	{
		yield return new WaitForSeconds (0f);
		animation.Play("Death");

		yield return new WaitForSeconds (1f);
		GameObject.FindWithTag ("uicamera").GetComponent<GameDialogs> ().Dia_GameOver ();
	}
	
	
	
	IEnumerator hide(string name)
	{
		yield return new WaitForSeconds(0.7f);
		GameObject.Find(name).SetActive(false);	
	}
	
	IEnumerator success()
	{
		yield return new WaitForSeconds(0.4f);
		GameObject.FindWithTag("uicamera").GetComponent<GameDialogs>().Dia_Success();
	}
	
	
	void slowMotionEffect()
	{
		// For example, from scale 1 this gives 0.25, and a fixedDeltaTime of 0.02 becomes 0.005,
		// which keeps physics steps in proportion to the slowed time.
		Time.timeScale = Time.timeScale / 4;
		Time.fixedDeltaTime= Time.fixedDeltaTime* Time.timeScale;
	}
}
