/*
 * Chases Target like movement does, but Start first places this object 10 units away on both x and
 * z.
 */
using UnityEngine;

public class movemwnt : MonoBehaviour {
	public Transform Target;

	void Start () {
		transform.position=new Vector3(Target.position.x+10, Target.position.y, Target.position.z+10);
	}

	void Update () {
		transform.position=Vector3.MoveTowards(transform.position, Target.position, 3*Time.deltaTime);
		transform.LookAt(Target);
	}
}
