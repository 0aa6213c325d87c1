/*
 * Each frame, moves toward Target at 3 units per second and keeps facing it.
 */
using UnityEngine;

public class movement : MonoBehaviour {
	public Transform Target;
	
	void Start () {
	}

	void Update () {
		transform.position=Vector3.MoveTowards(transform.position, Target.position, 3*Time.deltaTime);
		transform.LookAt(Target);
	}
}
