/*
 * Shows the game-over or success dialog by activating its hidden object.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour {
	public GameObject gameOver, success;

	public void Dia_GameOver () {
		gameOver.SetActive(true);
	}

	public void Dia_Success () {
		success.SetActive(true);
	}
}
